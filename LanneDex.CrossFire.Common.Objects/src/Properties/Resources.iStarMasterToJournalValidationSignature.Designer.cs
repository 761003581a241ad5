namespace LanneDex.CrossFire.Common.Objects.Properties
{
    internal partial class Resources
    {
        internal static string iStarControllerType_iStarMaster
        {
            get
            {
                return ResourceManager.GetString("iStarControllerType_iStarMaster", resourceCulture);
            }
        }

        internal static string iStarControllerType_iStarSlave
        {
            get
            {
                return ResourceManager.GetString("iStarControllerType_iStarSlave", resourceCulture);
            }
        }

        internal static string iStarControllerType_iStarSubsytem
        {
            get
            {
                return ResourceManager.GetString("iStarControllerType_iStarSubsytem", resourceCulture);
            }
        }

        internal static string iStarControllerType_iStarUtility
        {
            get
            {
                return ResourceManager.GetString("iStarControllerType_iStarUtility", resourceCulture);
            }
        }

        internal static string iStarControllerType_Unknown
        {
            get
            {
                return ResourceManager.GetString("iStarControllerType_Unknown", resourceCulture);
            }
        }

        internal static string iStarControllerUseDHCPHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("iStarControllerUseDHCPHelpKeyword", resourceCulture);
            }
        }

        internal static string iStarControllerUseDHCPHelpText
        {
            get
            {
                return ResourceManager.GetString("iStarControllerUseDHCPHelpText", resourceCulture);
            }
        }

        internal static string iStarControllerUseDHCPToolTipText
        {
            get
            {
                return ResourceManager.GetString("iStarControllerUseDHCPToolTipText", resourceCulture);
            }
        }

        internal static string IsTaskDone
        {
            get
            {
                return ResourceManager.GetString("IsTaskDone", resourceCulture);
            }
        }

        internal static string Item
        {
            get
            {
                return ResourceManager.GetString("Item", resourceCulture);
            }
        }

        internal static string January
        {
            get
            {
                return ResourceManager.GetString("January", resourceCulture);
            }
        }

        internal static string JournalDataQueryLabel
        {
            get
            {
                return ResourceManager.GetString("JournalDataQueryLabel", resourceCulture);
            }
        }

        internal static string JournalDataQueryLabelAdvanced
        {
            get
            {
                return ResourceManager.GetString("JournalDataQueryLabelAdvanced", resourceCulture);
            }
        }

        internal static string JournalGUID
        {
            get
            {
                return ResourceManager.GetString("JournalGUID", resourceCulture);
            }
        }

        internal static string JournalLastUploadedTime
        {
            get
            {
                return ResourceManager.GetString("JournalLastUploadedTime", resourceCulture);
            }
        }

        internal static string JournalLog
        {
            get
            {
                return ResourceManager.GetString("JournalLog", resourceCulture);
            }
        }

        internal static string JournalLogAppNameHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("JournalLogAppNameHelpKeyword", resourceCulture);
            }
        }

        internal static string JournalLogAppNameHelpText
        {
            get
            {
                return ResourceManager.GetString("JournalLogAppNameHelpText", resourceCulture);
            }
        }

        internal static string JournalLogAppNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogAppNameToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBase
        {
            get
            {
                return ResourceManager.GetString("JournalLogBase", resourceCulture);
            }
        }

        internal static string JournalLogBaseDescription
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseDescription", resourceCulture);
            }
        }

        internal static string JournalLogBaseFormatterIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseFormatterIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseFourth
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseFourth", resourceCulture);
            }
        }

        internal static string JournalLogBaseFourthObjectIdentityToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseFourthObjectIdentityToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseFourthObjectNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseFourthObjectNameToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseFourthObjectTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseFourthObjectTypeToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseFourthPartitionIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseFourthPartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseFourthPartitionNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseFourthPartitionNameToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseIncidentGUIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseIncidentGUIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseLastModifiedTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseLastModifiedTimeToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseMessageLocaleOffsetToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseMessageLocaleOffsetToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseMessageTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseMessageTypeToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseMessageUTCToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseMessageUTCToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseMessageUtcTooOldToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseMessageUtcTooOldToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseObjectIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBasePartitionIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBasePartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBasePrimary
        {
            get
            {
                return ResourceManager.GetString("JournalLogBasePrimary", resourceCulture);
            }
        }

        internal static string JournalLogBasePrimaryObjectIdentityToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBasePrimaryObjectIdentityToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBasePrimaryObjectNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBasePrimaryObjectNameToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBasePrimaryObjectTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBasePrimaryObjectTypeToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBasePrimaryPartitionIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBasePrimaryPartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBasePrimaryPartitionNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBasePrimaryPartitionNameToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseSecondary
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseSecondary", resourceCulture);
            }
        }

        internal static string JournalLogBaseSecondaryObjectIdentityToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseSecondaryObjectIdentityToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseSecondaryObjectNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseSecondaryObjectNameToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseSecondaryObjectTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseSecondaryObjectTypeToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseSecondaryPartitionIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseSecondaryPartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseSecondaryPartitionNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseSecondaryPartitionNameToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseServerLocaleOffsetToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseServerLocaleOffsetToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseServerNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseServerNameToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseServerUTCToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseServerUTCToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseStatusToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseStatusToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseThird
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseThird", resourceCulture);
            }
        }

        internal static string JournalLogBaseThirdObjectIdentityToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseThirdObjectIdentityToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseThirdObjectNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseThirdObjectNameToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseThirdObjectTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseThirdObjectTypeToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseThirdPartitionIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseThirdPartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseThirdPartitionNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseThirdPartitionNameToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogBaseXmlMessageToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogBaseXmlMessageToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogDateTimeFormat
        {
            get
            {
                return ResourceManager.GetString("JournalLogDateTimeFormat", resourceCulture);
            }
        }

        internal static string JournalLogDescription
        {
            get
            {
                return ResourceManager.GetString("JournalLogDescription", resourceCulture);
            }
        }

        internal static string JournalLogFormatterIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogFormatterIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogIncidentGUIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogIncidentGUIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogLastModifiedTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogLastModifiedTimeToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogLocationDataToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogLocationDataToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogLogTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogLogTypeToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogMessageDateTimeHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("JournalLogMessageDateTimeHelpKeyword", resourceCulture);
            }
        }

        internal static string JournalLogMessageDateTimeHelpText
        {
            get
            {
                return ResourceManager.GetString("JournalLogMessageDateTimeHelpText", resourceCulture);
            }
        }

        internal static string JournalLogMessageDateTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogMessageDateTimeToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogMessageIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogMessageIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogMessageLocaleOffsetToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogMessageLocaleOffsetToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogMessageTextHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("JournalLogMessageTextHelpKeyword", resourceCulture);
            }
        }

        internal static string JournalLogMessageTextHelpText
        {
            get
            {
                return ResourceManager.GetString("JournalLogMessageTextHelpText", resourceCulture);
            }
        }

        internal static string JournalLogMessageTextToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogMessageTextToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogMessageType
        {
            get
            {
                return ResourceManager.GetString("JournalLogMessageType", resourceCulture);
            }
        }

        internal static string JournalLogMessageTypeHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("JournalLogMessageTypeHelpKeyword", resourceCulture);
            }
        }

        internal static string JournalLogMessageTypeHelpText
        {
            get
            {
                return ResourceManager.GetString("JournalLogMessageTypeHelpText", resourceCulture);
            }
        }

        internal static string JournalLogMessageTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogMessageTypeToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogMessageUTCHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("JournalLogMessageUTCHelpKeyword", resourceCulture);
            }
        }

        internal static string JournalLogMessageUTCHelpText
        {
            get
            {
                return ResourceManager.GetString("JournalLogMessageUTCHelpText", resourceCulture);
            }
        }

        internal static string JournalLogMessageUTCToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogMessageUTCToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogObjectIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogPartitionIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogPartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogPrimaryObjectIdentityToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogPrimaryObjectIdentityToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogPrimaryObjectIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogPrimaryObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogPrimaryObjectKeyToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogPrimaryObjectKeyToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogPrimaryObjectNameHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("JournalLogPrimaryObjectNameHelpKeyword", resourceCulture);
            }
        }

        internal static string JournalLogPrimaryObjectNameHelpText
        {
            get
            {
                return ResourceManager.GetString("JournalLogPrimaryObjectNameHelpText", resourceCulture);
            }
        }

        internal static string JournalLogPrimaryObjectNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogPrimaryObjectNameToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogPrimaryObjectToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogPrimaryObjectToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogPrimaryObjectTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogPrimaryObjectTypeToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogPrimaryPartitionIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogPrimaryPartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogPrimaryPartitionNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogPrimaryPartitionNameToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogSecondaryObjectIdentityToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogSecondaryObjectIdentityToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogSecondaryObjectIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogSecondaryObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogSecondaryObjectKeyToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogSecondaryObjectKeyToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogSecondaryObjectNameHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("JournalLogSecondaryObjectNameHelpKeyword", resourceCulture);
            }
        }

        internal static string JournalLogSecondaryObjectNameHelpText
        {
            get
            {
                return ResourceManager.GetString("JournalLogSecondaryObjectNameHelpText", resourceCulture);
            }
        }

        internal static string JournalLogSecondaryObjectNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogSecondaryObjectNameToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogSecondaryObjectToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogSecondaryObjectToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogSecondaryObjectTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogSecondaryObjectTypeToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogSecondaryPartitionIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogSecondaryPartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogSecondaryPartitionNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogSecondaryPartitionNameToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogServerDateTimeHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("JournalLogServerDateTimeHelpKeyword", resourceCulture);
            }
        }

        internal static string JournalLogServerDateTimeHelpText
        {
            get
            {
                return ResourceManager.GetString("JournalLogServerDateTimeHelpText", resourceCulture);
            }
        }

        internal static string JournalLogServerDateTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogServerDateTimeToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogServerGUIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogServerGUIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogServerLocaleOffsetToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogServerLocaleOffsetToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogServerNameHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("JournalLogServerNameHelpKeyword", resourceCulture);
            }
        }

        internal static string JournalLogServerNameHelpText
        {
            get
            {
                return ResourceManager.GetString("JournalLogServerNameHelpText", resourceCulture);
            }
        }

        internal static string JournalLogServerNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogServerNameToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogServerUTCHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("JournalLogServerUTCHelpKeyword", resourceCulture);
            }
        }

        internal static string JournalLogServerUTCHelpText
        {
            get
            {
                return ResourceManager.GetString("JournalLogServerUTCHelpText", resourceCulture);
            }
        }

        internal static string JournalLogServerUTCToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogServerUTCToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogStatusToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogStatusToolTipText", resourceCulture);
            }
        }

        internal static string JournalLogXmlMessageHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("JournalLogXmlMessageHelpKeyword", resourceCulture);
            }
        }

        internal static string JournalLogXmlMessageHelpText
        {
            get
            {
                return ResourceManager.GetString("JournalLogXmlMessageHelpText", resourceCulture);
            }
        }

        internal static string JournalLogXmlMessageToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalLogXmlMessageToolTipText", resourceCulture);
            }
        }

        internal static string JournalMessageException
        {
            get
            {
                return ResourceManager.GetString("JournalMessageException", resourceCulture);
            }
        }

        internal static string JournalQueryAssistant
        {
            get
            {
                return ResourceManager.GetString("JournalQueryAssistant", resourceCulture);
            }
        }

        internal static string JournalQueryLongDateRangeWarning
        {
            get
            {
                return ResourceManager.GetString("JournalQueryLongDateRangeWarning", resourceCulture);
            }
        }

        internal static string JournalQueryMissingTimeCriteria
        {
            get
            {
                return ResourceManager.GetString("JournalQueryMissingTimeCriteria", resourceCulture);
            }
        }

        internal static string JournalQueryNoDateRangeWarning
        {
            get
            {
                return ResourceManager.GetString("JournalQueryNoDateRangeWarning", resourceCulture);
            }
        }

        internal static string JournalQueryWithObjectTypeTooLong
        {
            get
            {
                return ResourceManager.GetString("JournalQueryWithObjectTypeTooLong", resourceCulture);
            }
        }

        internal static string JournalSchedule
        {
            get
            {
                return ResourceManager.GetString("JournalSchedule", resourceCulture);
            }
        }

        internal static string JournalScheduleID
        {
            get
            {
                return ResourceManager.GetString("JournalScheduleID", resourceCulture);
            }
        }

        internal static string JournalScheduleIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalScheduleIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalScheduleToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalScheduleToolTipText", resourceCulture);
            }
        }

        internal static string JournalSignatureValidation_MessageNotSigned
        {
            get
            {
                return ResourceManager.GetString("JournalSignatureValidation_MessageNotSigned", resourceCulture);
            }
        }

        internal static string JournalSignatureValidation_SignatureInvalid
        {
            get
            {
                return ResourceManager.GetString("JournalSignatureValidation_SignatureInvalid", resourceCulture);
            }
        }

        internal static string JournalSignatureValidation_SignatureValid
        {
            get
            {
                return ResourceManager.GetString("JournalSignatureValidation_SignatureValid", resourceCulture);
            }
        }

        internal static string JournalSignatureValidation_Unknown
        {
            get
            {
                return ResourceManager.GetString("JournalSignatureValidation_Unknown", resourceCulture);
            }
        }

        internal static string JournalSupportPartition
        {
            get
            {
                return ResourceManager.GetString("JournalSupportPartition", resourceCulture);
            }
        }

        internal static string JournalSyncScopeName
        {
            get
            {
                return ResourceManager.GetString("JournalSyncScopeName", resourceCulture);
            }
        }

        internal static string JournalSyncUploadBlockSize
        {
            get
            {
                return ResourceManager.GetString("JournalSyncUploadBlockSize", resourceCulture);
            }
        }

        internal static string JournalTrigger
        {
            get
            {
                return ResourceManager.GetString("JournalTrigger", resourceCulture);
            }
        }

        internal static string JournalTriggerConfigurationMode_Advanced
        {
            get
            {
                return ResourceManager.GetString("JournalTriggerConfigurationMode_Advanced", resourceCulture);
            }
        }

        internal static string JournalTriggerConfigurationMode_Simple
        {
            get
            {
                return ResourceManager.GetString("JournalTriggerConfigurationMode_Simple", resourceCulture);
            }
        }

        internal static string JournalTriggerConfigurationTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalTriggerConfigurationTypeToolTipText", resourceCulture);
            }
        }

        internal static string JournalTriggerDescription
        {
            get
            {
                return ResourceManager.GetString("JournalTriggerDescription", resourceCulture);
            }
        }

        internal static string JournalTriggerDescriptionToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalTriggerDescriptionToolTipText", resourceCulture);
            }
        }

        internal static string JournalTriggerEmptySchedule
        {
            get
            {
                return ResourceManager.GetString("JournalTriggerEmptySchedule", resourceCulture);
            }
        }

        internal static string JournalTriggerEnabledToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalTriggerEnabledToolTipText", resourceCulture);
            }
        }

        internal static string JournalTriggerEvaluationOrderToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalTriggerEvaluationOrderToolTipText", resourceCulture);
            }
        }

        internal static string JournalTriggerEventIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalTriggerEventIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalTriggerGUIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalTriggerGUIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalTriggerInvalidOrder
        {
            get
            {
                return ResourceManager.GetString("JournalTriggerInvalidOrder", resourceCulture);
            }
        }

        internal static string JournalTriggerLastModifiedByIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalTriggerLastModifiedByIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalTriggerLastModifiedTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalTriggerLastModifiedTimeToolTipText", resourceCulture);
            }
        }

        internal static string JournalTriggerNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalTriggerNameToolTipText", resourceCulture);
            }
        }

        internal static string JournalTriggerObjectIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalTriggerObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalTriggerPartitionIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalTriggerPartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalTriggerProtectedToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalTriggerProtectedToolTipText", resourceCulture);
            }
        }

        internal static string JournalTriggerScheduleKeyToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalTriggerScheduleKeyToolTipText", resourceCulture);
            }
        }

        internal static string JournalTriggersMaxCount
        {
            get
            {
                return ResourceManager.GetString("JournalTriggersMaxCount", resourceCulture);
            }
        }

        internal static string JournalTriggerTemplateToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalTriggerTemplateToolTipText", resourceCulture);
            }
        }

        internal static string JournalTriggerTimeZoneKeyToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalTriggerTimeZoneKeyToolTipText", resourceCulture);
            }
        }

        internal static string JournalTriggerXmlEncodedCriteriaToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalTriggerXmlEncodedCriteriaToolTipText", resourceCulture);
            }
        }

        internal static string JournalUploadedCount
        {
            get
            {
                return ResourceManager.GetString("JournalUploadedCount", resourceCulture);
            }
        }

        internal static string JournalValidation
        {
            get
            {
                return ResourceManager.GetString("JournalValidation", resourceCulture);
            }
        }

        internal static string JournalValidationAppNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalValidationAppNameToolTipText", resourceCulture);
            }
        }

        internal static string JournalValidationDescription
        {
            get
            {
                return ResourceManager.GetString("JournalValidationDescription", resourceCulture);
            }
        }

        internal static string JournalValidationFormatterIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalValidationFormatterIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalValidationIncidentGUIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalValidationIncidentGUIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalValidationLastModifiedTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalValidationLastModifiedTimeToolTipText", resourceCulture);
            }
        }

        internal static string JournalValidationMessageLocaleOffsetToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalValidationMessageLocaleOffsetToolTipText", resourceCulture);
            }
        }

        internal static string JournalValidationMessageTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalValidationMessageTypeToolTipText", resourceCulture);
            }
        }

        internal static string JournalValidationMessageUTCToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalValidationMessageUTCToolTipText", resourceCulture);
            }
        }

        internal static string JournalValidationObjectIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalValidationObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string JournalValidationPrimaryObjectIdentityToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalValidationPrimaryObjectIdentityToolTipText", resourceCulture);
            }
        }

        internal static string JournalValidationPrimaryObjectNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalValidationPrimaryObjectNameToolTipText", resourceCulture);
            }
        }

        internal static string JournalValidationPrimaryObjectTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalValidationPrimaryObjectTypeToolTipText", resourceCulture);
            }
        }

        internal static string JournalValidationSecondaryObjectIdentityToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalValidationSecondaryObjectIdentityToolTipText", resourceCulture);
            }
        }

        internal static string JournalValidationSecondaryObjectNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalValidationSecondaryObjectNameToolTipText", resourceCulture);
            }
        }

        internal static string JournalValidationSecondaryObjectTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalValidationSecondaryObjectTypeToolTipText", resourceCulture);
            }
        }

        internal static string JournalValidationServerLocaleOffsetToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalValidationServerLocaleOffsetToolTipText", resourceCulture);
            }
        }

        internal static string JournalValidationServerNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalValidationServerNameToolTipText", resourceCulture);
            }
        }

        internal static string JournalValidationServerUTCToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalValidationServerUTCToolTipText", resourceCulture);
            }
        }

        internal static string JournalValidationSignatureToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalValidationSignatureToolTipText", resourceCulture);
            }
        }

        internal static string JournalValidationSignatureValidateToolTipText
        {
            get
            {
                return ResourceManager.GetString("JournalValidationSignatureValidateToolTipText", resourceCulture);
            }
        }
    }
}
