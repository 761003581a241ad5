namespace LanneDex.NextGen.Common.SecurityObjects.Properties
{
    internal partial class Resources
    {
        internal static string ClusterDescriptionToolTipText
        {
            get
            {
                return ResourceManager.GetString("ClusterDescriptionToolTipText", resourceCulture);
            }
        }

        internal static string ClusterDifferenteX
        {
            get
            {
                return ResourceManager.GetString("ClusterDifferenteX", resourceCulture);
            }
        }

        internal static string ClusterDifferentPro
        {
            get
            {
                return ResourceManager.GetString("ClusterDifferentPro", resourceCulture);
            }
        }

        internal static string ClusterEnabledToolTipText
        {
            get
            {
                return ResourceManager.GetString("ClusterEnabledToolTipText", resourceCulture);
            }
        }

        internal static string ClusterEncryptionSettingToolTipText
        {
            get
            {
                return ResourceManager.GetString("ClusterEncryptionSettingToolTipText", resourceCulture);
            }
        }

        internal static string ClusterFailureModeAlternateMasterError
        {
            get
            {
                return ResourceManager.GetString("ClusterFailureModeAlternateMasterError", resourceCulture);
            }
        }

        internal static string ClusterFipsModeToolTipText
        {
            get
            {
                return ResourceManager.GetString("ClusterFipsModeToolTipText", resourceCulture);
            }
        }

        internal static string ClusterFolderIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ClusterFolderIDToolTipText", resourceCulture);
            }
        }

        internal static string ClusterGUIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ClusterGUIDToolTipText", resourceCulture);
            }
        }

        internal static string ClusterHasArea
        {
            get
            {
                return ResourceManager.GetString("ClusterHasArea", resourceCulture);
            }
        }

        internal static string ClusterID
        {
            get
            {
                return ResourceManager.GetString("ClusterID", resourceCulture);
            }
        }

        internal static string ClusterIDArea
        {
            get
            {
                return ResourceManager.GetString("ClusterIDArea", resourceCulture);
            }
        }

        internal static string ClusterIDKeypad
        {
            get
            {
                return ResourceManager.GetString("ClusterIDKeypad", resourceCulture);
            }
        }

        internal static string ClusterIPAddressFamilyMustMatch
        {
            get
            {
                return ResourceManager.GetString("ClusterIPAddressFamilyMustMatch", resourceCulture);
            }
        }

        internal static string ClusterKey
        {
            get
            {
                return ResourceManager.GetString("ClusterKey", resourceCulture);
            }
        }

        internal static string ClusterLastModifiedByIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ClusterLastModifiedByIDToolTipText", resourceCulture);
            }
        }

        internal static string ClusterLastModifiedTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString("ClusterLastModifiedTimeToolTipText", resourceCulture);
            }
        }

        internal static string ClusterMaintenanceModeToolTipText
        {
            get
            {
                return ResourceManager.GetString("ClusterMaintenanceModeToolTipText", resourceCulture);
            }
        }

        internal static string ClusterNameHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("ClusterNameHelpKeyword", resourceCulture);
            }
        }

        internal static string ClusterNameHelpText
        {
            get
            {
                return ResourceManager.GetString("ClusterNameHelpText", resourceCulture);
            }
        }

        internal static string ClusterNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("ClusterNameToolTipText", resourceCulture);
            }
        }

        internal static string ClusterNotFound
        {
            get
            {
                return ResourceManager.GetString("ClusterNotFound", resourceCulture);
            }
        }

        internal static string ClusterObject
        {
            get
            {
                return ResourceManager.GetString("ClusterObject", resourceCulture);
            }
        }

        internal static string ClusterObjectIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ClusterObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string ClusterObjectKey
        {
            get
            {
                return ResourceManager.GetString("ClusterObjectKey", resourceCulture);
            }
        }

        internal static string ClusterObjectKeyArea
        {
            get
            {
                return ResourceManager.GetString("ClusterObjectKeyArea", resourceCulture);
            }
        }

        internal static string ClusterObjectKeyToolTipText
        {
            get
            {
                return ResourceManager.GetString("ClusterObjectKeyToolTipText", resourceCulture);
            }
        }

        internal static string ClusterPartitionIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ClusterPartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string ClusterPrimaryCommIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ClusterPrimaryCommIDToolTipText", resourceCulture);
            }
        }

        internal static string ClusterPrimaryCommunicationStatusToolTipText
        {
            get
            {
                return ResourceManager.GetString("ClusterPrimaryCommunicationStatusToolTipText", resourceCulture);
            }
        }

        internal static string ClusterPrimaryControllerIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ClusterPrimaryControllerIDToolTipText", resourceCulture);
            }
        }

        internal static string ClusterPrimaryControllerKeyToolTipText
        {
            get
            {
                return ResourceManager.GetString("ClusterPrimaryControllerKeyToolTipText", resourceCulture);
            }
        }

        internal static string ClusterPrimaryOffline
        {
            get
            {
                return ResourceManager.GetString("ClusterPrimaryOffline", resourceCulture);
            }
        }

        internal static string ClusterProtectedToolTipText
        {
            get
            {
                return ResourceManager.GetString("ClusterProtectedToolTipText", resourceCulture);
            }
        }

        internal static string ClusterSecondaryCommIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ClusterSecondaryCommIDToolTipText", resourceCulture);
            }
        }

        internal static string ClusterSecondaryCommunicationStatusToolTipText
        {
            get
            {
                return ResourceManager.GetString("ClusterSecondaryCommunicationStatusToolTipText", resourceCulture);
            }
        }

        internal static string ClusterSecondaryControllerIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("ClusterSecondaryControllerIDToolTipText", resourceCulture);
            }
        }

        internal static string ClusterSecondaryOffline
        {
            get
            {
                return ResourceManager.GetString("ClusterSecondaryOffline", resourceCulture);
            }
        }

        internal static string ClusterTemplateToolTipText
        {
            get
            {
                return ResourceManager.GetString("ClusterTemplateToolTipText", resourceCulture);
            }
        }

        internal static string ClusterUnackedMessagesMaxToolTipText
        {
            get
            {
                return ResourceManager.GetString("ClusterUnackedMessagesMaxToolTipText", resourceCulture);
            }
        }

        internal static string ClusterUseFastDownloadToolTipText
        {
            get
            {
                return ResourceManager.GetString("ClusterUseFastDownloadToolTipText", resourceCulture);
            }
        }

        internal static string ClusterUseGlobalAPBToolTipText
        {
            get
            {
                return ResourceManager.GetString("ClusterUseGlobalAPBToolTipText", resourceCulture);
            }
        }

        internal static string ClusterWithAlternateMasterGAPBError
        {
            get
            {
                return ResourceManager.GetString("ClusterWithAlternateMasterGAPBError", resourceCulture);
            }
        }

        internal static string CodecType
        {
            get
            {
                return ResourceManager.GetString("CodecType", resourceCulture);
            }
        }

        internal static string CollectionOfCardsWithoutThisCHUIDFormat
        {
            get
            {
                return ResourceManager.GetString("CollectionOfCardsWithoutThisCHUIDFormat", resourceCulture);
            }
        }

        internal static string CollectionOfCardsWithThisCHUIDFormat
        {
            get
            {
                return ResourceManager.GetString("CollectionOfCardsWithThisCHUIDFormat", resourceCulture);
            }
        }

        internal static string ColOffset
        {
            get
            {
                return ResourceManager.GetString("ColOffset", resourceCulture);
            }
        }

        internal static string ColOffset2
        {
            get
            {
                return ResourceManager.GetString("ColOffset2", resourceCulture);
            }
        }

        internal static string Columns
        {
            get
            {
                return ResourceManager.GetString("Columns", resourceCulture);
            }
        }

        internal static string Com1Protocol
        {
            get
            {
                return ResourceManager.GetString("Com1Protocol", resourceCulture);
            }
        }

        internal static string Com2Protocol
        {
            get
            {
                return ResourceManager.GetString("Com2Protocol", resourceCulture);
            }
        }

        internal static string ComboBoxItems
        {
            get
            {
                return ResourceManager.GetString("ComboBoxItems", resourceCulture);
            }
        }

        internal static string CommandCodeLength
        {
            get
            {
                return ResourceManager.GetString("CommandCodeLength", resourceCulture);
            }
        }

        internal static string CommandLine
        {
            get
            {
                return ResourceManager.GetString("CommandLine", resourceCulture);
            }
        }

        internal static string Commands
        {
            get
            {
                return ResourceManager.GetString("Commands", resourceCulture);
            }
        }

        internal static string Comment
        {
            get
            {
                return ResourceManager.GetString("Comment", resourceCulture);
            }
        }

        internal static string CommFailDelay
        {
            get
            {
                return ResourceManager.GetString("CommFailDelay", resourceCulture);
            }
        }

        internal static string CommFailDialInterval
        {
            get
            {
                return ResourceManager.GetString("CommFailDialInterval", resourceCulture);
            }
        }

        internal static string CommFailEventID
        {
            get
            {
                return ResourceManager.GetString("CommFailEventID", resourceCulture);
            }
        }

        internal static string CommFailEventKey
        {
            get
            {
                return ResourceManager.GetString("CommFailEventKey", resourceCulture);
            }
        }

        internal static string CommFailPollPeriod
        {
            get
            {
                return ResourceManager.GetString("CommFailPollPeriod", resourceCulture);
            }
        }

        internal static string CommFailureDelay
        {
            get
            {
                return ResourceManager.GetString("CommFailureDelay", resourceCulture);
            }
        }

        internal static string CommFailureID
        {
            get
            {
                return ResourceManager.GetString("CommFailureID", resourceCulture);
            }
        }

        internal static string Commloss
        {
            get
            {
                return ResourceManager.GetString("Commloss", resourceCulture);
            }
        }

        internal static string CommMethod
        {
            get
            {
                return ResourceManager.GetString("CommMethod", resourceCulture);
            }
        }

        internal static string CommMethodAutoDownloadPanelToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodAutoDownloadPanelToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodClusterIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodClusterIDToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodCommFailDialIntervalToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodCommFailDialIntervalToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodCommTestIntervalToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodCommTestIntervalToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodConnectAttemptIntervalToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodConnectAttemptIntervalToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodConnectFailAttemptsToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodConnectFailAttemptsToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodConnectionTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodConnectionTypeToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodConnHostWaitTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodConnHostWaitTimeToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodControllerIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodControllerIDToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodDescription
        {
            get
            {
                return ResourceManager.GetString("CommMethodDescription", resourceCulture);
            }
        }

        internal static string CommMethodDescriptionToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodDescriptionToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodDownloadWaitToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodDownloadWaitToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodDTROffTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodDTROffTimeToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodFailedAttemptsToMethodFailToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodFailedAttemptsToMethodFailToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodFailedCommIntervalToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodFailedCommIntervalToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodFailedConnectAttemptIntervalToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodFailedConnectAttemptIntervalToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodFailedTestAttemptIntervalToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodFailedTestAttemptIntervalToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodGUIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodGUIDToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodLastModifiedByIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodLastModifiedByIDToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodLastModifiedTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodLastModifiedTimeToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodNameHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("CommMethodNameHelpKeyword", resourceCulture);
            }
        }

        internal static string CommMethodNameHelpText
        {
            get
            {
                return ResourceManager.GetString("CommMethodNameHelpText", resourceCulture);
            }
        }

        internal static string CommMethodNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodNameToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodNonScheduleDialIntervalToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodNonScheduleDialIntervalToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodObjectIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodOrderQualifierToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodOrderQualifierToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodParentIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodParentIDToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodPartitionIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodPartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodPeriodicDialScheduleIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodPeriodicDialScheduleIDToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodProtectedToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodProtectedToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodRedialReconnDelayToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodRedialReconnDelayToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodRmtModemAnswerDelayToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodRmtModemAnswerDelayToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodRmtModemInitStringToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodRmtModemInitStringToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodRmtModemREspWaitToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodRmtModemREspWaitToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodRmtModemStatusCheckToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodRmtModemStatusCheckToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodScheduleDialIntervalToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodScheduleDialIntervalToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodSilenceEqualsCommFailIntervalToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodSilenceEqualsCommFailIntervalToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodSilenceIsCommFailIntervalToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodSilenceIsCommFailIntervalToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodTemplateToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodTemplateToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodTestAttemptIntervalToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodTestAttemptIntervalToolTipText", resourceCulture);
            }
        }

        internal static string CommMethodVerifyConnectIntervalToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommMethodVerifyConnectIntervalToolTipText", resourceCulture);
            }
        }

        internal static string CommPort
        {
            get
            {
                return ResourceManager.GetString("CommPort", resourceCulture);
            }
        }

        internal static string CommPortAlreadyInSystem
        {
            get
            {
                return ResourceManager.GetString("CommPortAlreadyInSystem", resourceCulture);
            }
        }

        internal static string CommPortApc
        {
            get
            {
                return ResourceManager.GetString("CommPortApc", resourceCulture);
            }
        }

        internal static string CommPortApcAvailableIPAddressesToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcAvailableIPAddressesToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcCommStatusToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcCommStatusToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcCOMNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcCOMNameToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcComputerNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcComputerNameToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcDescription
        {
            get
            {
                return ResourceManager.GetString("CommPortApcDescription", resourceCulture);
            }
        }

        internal static string CommPortApcDescriptionToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcDescriptionToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcEnabledToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcEnabledToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcFolderIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcFolderIDToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcGUIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcGUIDToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcIPAddressToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcIPAddressToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcLastModifiedByIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcLastModifiedByIDToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcLastModifiedTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcLastModifiedTimeToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcLocalCommportToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcLocalCommportToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcMaintenanceModeToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcMaintenanceModeToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcNameToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcObjectIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcObjectKey
        {
            get
            {
                return ResourceManager.GetString("CommPortApcObjectKey", resourceCulture);
            }
        }

        internal static string CommPortApcObjectKeyToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcObjectKeyToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcOnlineStatusToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcOnlineStatusToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcPartitionIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcPartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcPasswordToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcPasswordToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcPortTimeoutDelayToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcPortTimeoutDelayToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcPortTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcPortTypeToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcProtectedToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcProtectedToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcReconnectRetryPeriodToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcReconnectRetryPeriodToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcShareNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcShareNameToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcTCPPortToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcTCPPortToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcTemplateToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcTemplateToolTipText", resourceCulture);
            }
        }

        internal static string CommPortApcUseRASToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortApcUseRASToolTipText", resourceCulture);
            }
        }

        internal static string CommPortBaudToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortBaudToolTipText", resourceCulture);
            }
        }

        internal static string CommPortCannotBeEmpty
        {
            get
            {
                return ResourceManager.GetString("CommPortCannotBeEmpty", resourceCulture);
            }
        }

        internal static string CommportCommStatus_CommFail
        {
            get
            {
                return ResourceManager.GetString("CommportCommStatus_CommFail", resourceCulture);
            }
        }

        internal static string CommportCommStatus_Normal
        {
            get
            {
                return ResourceManager.GetString("CommportCommStatus_Normal", resourceCulture);
            }
        }

        internal static string CommportCommStatus_Unknown
        {
            get
            {
                return ResourceManager.GetString("CommportCommStatus_Unknown", resourceCulture);
            }
        }

        internal static string CommPortCommStatusToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortCommStatusToolTipText", resourceCulture);
            }
        }

        internal static string CommPortComputerNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortComputerNameToolTipText", resourceCulture);
            }
        }

        internal static string CommPortConnectionTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortConnectionTypeToolTipText", resourceCulture);
            }
        }

        internal static string CommPortDataBitsToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortDataBitsToolTipText", resourceCulture);
            }
        }

        internal static string CommPortDescription
        {
            get
            {
                return ResourceManager.GetString("CommPortDescription", resourceCulture);
            }
        }

        internal static string CommPortDescriptionHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("CommPortDescriptionHelpKeyword", resourceCulture);
            }
        }

        internal static string CommPortDescriptionHelpText
        {
            get
            {
                return ResourceManager.GetString("CommPortDescriptionHelpText", resourceCulture);
            }
        }

        internal static string CommPortDescriptionToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortDescriptionToolTipText", resourceCulture);
            }
        }

        internal static string CommPortEnabledHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("CommPortEnabledHelpKeyword", resourceCulture);
            }
        }

        internal static string CommPortEnabledHelpText
        {
            get
            {
                return ResourceManager.GetString("CommPortEnabledHelpText", resourceCulture);
            }
        }

        internal static string CommPortEnabledToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortEnabledToolTipText", resourceCulture);
            }
        }

        internal static string CommPortFIFOEnabledToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortFIFOEnabledToolTipText", resourceCulture);
            }
        }

        internal static string CommPortFlowControlToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortFlowControlToolTipText", resourceCulture);
            }
        }

        internal static string CommPortFolderIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortFolderIDToolTipText", resourceCulture);
            }
        }

        internal static string CommPortGUIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortGUIDToolTipText", resourceCulture);
            }
        }

        internal static string CommPortID
        {
            get
            {
                return ResourceManager.GetString("CommPortID", resourceCulture);
            }
        }

        internal static string CommPortIPAddressToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortIPAddressToolTipText", resourceCulture);
            }
        }

        internal static string CommPortiSTAR
        {
            get
            {
                return ResourceManager.GetString("CommPortiSTAR", resourceCulture);
            }
        }

        internal static string CommPortiSTARDescription
        {
            get
            {
                return ResourceManager.GetString("CommPortiSTARDescription", resourceCulture);
            }
        }

        internal static string CommPortiSTARFolderIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortiSTARFolderIDToolTipText", resourceCulture);
            }
        }

        internal static string CommPortiSTARMaintenanceModeToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortiSTARMaintenanceModeToolTipText", resourceCulture);
            }
        }

        internal static string CommPortiSTARUseRASToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortiSTARUseRASToolTipText", resourceCulture);
            }
        }

        internal static string CommPortKey
        {
            get
            {
                return ResourceManager.GetString("CommPortKey", resourceCulture);
            }
        }

        internal static string CommPortLastModifiedByIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortLastModifiedByIDToolTipText", resourceCulture);
            }
        }

        internal static string CommPortLastModifiedTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortLastModifiedTimeToolTipText", resourceCulture);
            }
        }

        internal static string CommPortLocalBaseIOToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortLocalBaseIOToolTipText", resourceCulture);
            }
        }

        internal static string CommPortLocalCommportToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortLocalCommportToolTipText", resourceCulture);
            }
        }

        internal static string CommPortLocalIRQToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortLocalIRQToolTipText", resourceCulture);
            }
        }

        internal static string CommPortMustHaveName
        {
            get
            {
                return ResourceManager.GetString("CommPortMustHaveName", resourceCulture);
            }
        }

        internal static string CommPortNameHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("CommPortNameHelpKeyword", resourceCulture);
            }
        }

        internal static string CommPortNameHelpText
        {
            get
            {
                return ResourceManager.GetString("CommPortNameHelpText", resourceCulture);
            }
        }

        internal static string CommPortNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortNameToolTipText", resourceCulture);
            }
        }

        internal static string CommPortNodeAddressToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortNodeAddressToolTipText", resourceCulture);
            }
        }

        internal static string CommPortObjectIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string CommPortOnlineStatusToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortOnlineStatusToolTipText", resourceCulture);
            }
        }

        internal static string CommPortParityToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortParityToolTipText", resourceCulture);
            }
        }

        internal static string CommPortPartitionIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortPartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string CommPortPartitionNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortPartitionNameToolTipText", resourceCulture);
            }
        }

        internal static string CommPortPasswordToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortPasswordToolTipText", resourceCulture);
            }
        }

        internal static string CommPortPortControllerTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortPortControllerTypeToolTipText", resourceCulture);
            }
        }

        internal static string CommPortPortTimeoutDelayToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortPortTimeoutDelayToolTipText", resourceCulture);
            }
        }

        internal static string CommPortPortTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortPortTypeToolTipText", resourceCulture);
            }
        }

        internal static string CommPortProtectedToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortProtectedToolTipText", resourceCulture);
            }
        }

        internal static string CommPortReconnectRetryPeriodToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortReconnectRetryPeriodToolTipText", resourceCulture);
            }
        }

        internal static string CommPortRelatedObjectIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortRelatedObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string CommPortRelatedObjectTypeToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortRelatedObjectTypeToolTipText", resourceCulture);
            }
        }

        internal static string CommPortShareNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortShareNameToolTipText", resourceCulture);
            }
        }

        internal static string CommPortStopBitsToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortStopBitsToolTipText", resourceCulture);
            }
        }

        internal static string CommPortTCPPortToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortTCPPortToolTipText", resourceCulture);
            }
        }

        internal static string CommPortTemplateToolTipText
        {
            get
            {
                return ResourceManager.GetString("CommPortTemplateToolTipText", resourceCulture);
            }
        }
    }
}
