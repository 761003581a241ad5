// Members of the generated resource class that its callers read and the shipped pieces lack: each string
// reads its own name (no text was given for it), each icon or image a blank placeholder (see Resources.resx).
namespace LanneDex.NextGen.Client.ClientComponents.Properties {
    public partial class Resources {

        /// <summary>
        ///   Looks up a localized string similar to CLUSTER_AREA.
        /// </summary>
        public static string CLUSTER_AREA {
            get {
                return ResourceManager.GetString("CLUSTER_AREA", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CLUSTER_ENFORCE_APB_WARNING_SYS_VARS.
        /// </summary>
        public static string CLUSTER_ENFORCE_APB_WARNING_SYS_VARS {
            get {
                return ResourceManager.GetString("CLUSTER_ENFORCE_APB_WARNING_SYS_VARS", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CPNIAlarm.
        /// </summary>
        public static string CPNIAlarm {
            get {
                return ResourceManager.GetString("CPNIAlarm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CROSS_CLUSTER_AREA.
        /// </summary>
        public static string CROSS_CLUSTER_AREA {
            get {
                return ResourceManager.GetString("CROSS_CLUSTER_AREA", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ClearAreaCount.
        /// </summary>
        public static string ClearAreaCount {
            get {
                return ResourceManager.GetString("ClearAreaCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ClearNoteAssignedByRequest.
        /// </summary>
        public static string ClearNoteAssignedByRequest {
            get {
                return ResourceManager.GetString("ClearNoteAssignedByRequest", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ClearanceExpirationEarlyThanActivation.
        /// </summary>
        public static string ClearanceExpirationEarlyThanActivation {
            get {
                return ResourceManager.GetString("ClearanceExpirationEarlyThanActivation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ClearanceItemDuplicated.
        /// </summary>
        public static string ClearanceItemDuplicated {
            get {
                return ResourceManager.GetString("ClearanceItemDuplicated", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ClearanceUnfinishedItems.
        /// </summary>
        public static string ClearanceUnfinishedItems {
            get {
                return ResourceManager.GetString("ClearanceUnfinishedItems", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Clearance_ApprovalRule_PersonnelItemDuplicated.
        /// </summary>
        public static string Clearance_ApprovalRule_PersonnelItemDuplicated {
            get {
                return ResourceManager.GetString("Clearance_ApprovalRule_PersonnelItemDuplicated", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ClusterAreaAPBInterval.
        /// </summary>
        public static string ClusterAreaAPBInterval {
            get {
                return ResourceManager.GetString("ClusterAreaAPBInterval", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ClusterDifferentPro.
        /// </summary>
        public static string ClusterDifferentPro {
            get {
                return ResourceManager.GetString("ClusterDifferentPro", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ClusterInvalidEncryptionSetting.
        /// </summary>
        public static string ClusterInvalidEncryptionSetting {
            get {
                return ResourceManager.GetString("ClusterInvalidEncryptionSetting", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ClusterMaintenanceModeToolTipText.
        /// </summary>
        public static string ClusterMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("ClusterMaintenanceModeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ClusterMissPrimaryController.
        /// </summary>
        public static string ClusterMissPrimaryController {
            get {
                return ResourceManager.GetString("ClusterMissPrimaryController", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ClusterPrimaryController.
        /// </summary>
        public static string ClusterPrimaryController {
            get {
                return ResourceManager.GetString("ClusterPrimaryController", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ClusterPrimaryOffline.
        /// </summary>
        public static string ClusterPrimaryOffline {
            get {
                return ResourceManager.GetString("ClusterPrimaryOffline", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ClusterSecondaryController.
        /// </summary>
        public static string ClusterSecondaryController {
            get {
                return ResourceManager.GetString("ClusterSecondaryController", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ClusterSecondaryOffline.
        /// </summary>
        public static string ClusterSecondaryOffline {
            get {
                return ResourceManager.GetString("ClusterSecondaryOffline", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CommFail.
        /// </summary>
        public static string CommFail {
            get {
                return ResourceManager.GetString("CommFail", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CommFailProcA.
        /// </summary>
        public static string CommFailProcA {
            get {
                return ResourceManager.GetString("CommFailProcA", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CommFailProcB.
        /// </summary>
        public static string CommFailProcB {
            get {
                return ResourceManager.GetString("CommFailProcB", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CommPortApcMaintenanceModeToolTipText.
        /// </summary>
        public static string CommPortApcMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("CommPortApcMaintenanceModeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CommunicationFail.
        /// </summary>
        public static string CommunicationFail {
            get {
                return ResourceManager.GetString("CommunicationFail", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ConditionalAccessDownloadLimit.
        /// </summary>
        public static string ConditionalAccessDownloadLimit {
            get {
                return ResourceManager.GetString("ConditionalAccessDownloadLimit", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ConditionalAccessResponseTimeInvalid.
        /// </summary>
        public static string ConditionalAccessResponseTimeInvalid {
            get {
                return ResourceManager.GetString("ConditionalAccessResponseTimeInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Configured.
        /// </summary>
        public static string Configured {
            get {
                return ResourceManager.GetString("Configured", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ConfirmDeletingApplicationServer.
        /// </summary>
        public static string ConfirmDeletingApplicationServer {
            get {
                return ResourceManager.GetString("ConfirmDeletingApplicationServer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ConfirmDeletingExternalGroup.
        /// </summary>
        public static string ConfirmDeletingExternalGroup {
            get {
                return ResourceManager.GetString("ConfirmDeletingExternalGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ConfirmRemoveFromArea.
        /// </summary>
        public static string ConfirmRemoveFromArea {
            get {
                return ResourceManager.GetString("ConfirmRemoveFromArea", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ConnectDialupPanel.
        /// </summary>
        public static string ConnectDialupPanel {
            get {
                return ResourceManager.GetString("ConnectDialupPanel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connection.
        /// </summary>
        public static string Connection {
            get {
                return ResourceManager.GetString("Connection", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ControlAccess.
        /// </summary>
        public static string ControlAccess {
            get {
                return ResourceManager.GetString("ControlAccess", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ControlAccessCauses.
        /// </summary>
        public static string ControlAccessCauses {
            get {
                return ResourceManager.GetString("ControlAccessCauses", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ControlledInputEntranceTriggerMustHaveEntranceShunt.
        /// </summary>
        public static string ControlledInputEntranceTriggerMustHaveEntranceShunt {
            get {
                return ResourceManager.GetString("ControlledInputEntranceTriggerMustHaveEntranceShunt", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ControlledInputProtectedAndEntranceShuntInvalid.
        /// </summary>
        public static string ControlledInputProtectedAndEntranceShuntInvalid {
            get {
                return ResourceManager.GetString("ControlledInputProtectedAndEntranceShuntInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ControlledInputProtectedAndEntranceTriggerInvalid.
        /// </summary>
        public static string ControlledInputProtectedAndEntranceTriggerInvalid {
            get {
                return ResourceManager.GetString("ControlledInputProtectedAndEntranceTriggerInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ControllerCannotBeOffline.
        /// </summary>
        public static string ControllerCannotBeOffline {
            get {
                return ResourceManager.GetString("ControllerCannotBeOffline", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ControllerCertificateCreateFailed.
        /// </summary>
        public static string ControllerCertificateCreateFailed {
            get {
                return ResourceManager.GetString("ControllerCertificateCreateFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ControllerCertificateCreationDateTooltip.
        /// </summary>
        public static string ControllerCertificateCreationDateTooltip {
            get {
                return ResourceManager.GetString("ControllerCertificateCreationDateTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ControllerCertificateExpiresTooltip.
        /// </summary>
        public static string ControllerCertificateExpiresTooltip {
            get {
                return ResourceManager.GetString("ControllerCertificateExpiresTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ControllerCertificateGenerationFailed.
        /// </summary>
        public static string ControllerCertificateGenerationFailed {
            get {
                return ResourceManager.GetString("ControllerCertificateGenerationFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ControllerCertificateNameTooltip.
        /// </summary>
        public static string ControllerCertificateNameTooltip {
            get {
                return ResourceManager.GetString("ControllerCertificateNameTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ControllerCityTooltip.
        /// </summary>
        public static string ControllerCityTooltip {
            get {
                return ResourceManager.GetString("ControllerCityTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ControllerCompanyTooltip.
        /// </summary>
        public static string ControllerCompanyTooltip {
            get {
                return ResourceManager.GetString("ControllerCompanyTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ControllerConfigurationDownload.
        /// </summary>
        public static string ControllerConfigurationDownload {
            get {
                return ResourceManager.GetString("ControllerConfigurationDownload", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ControllerCountryCodeTooltip.
        /// </summary>
        public static string ControllerCountryCodeTooltip {
            get {
                return ResourceManager.GetString("ControllerCountryCodeTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ControllerDisabled.
        /// </summary>
        public static string ControllerDisabled {
            get {
                return ResourceManager.GetString("ControllerDisabled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ControllerEmailAddressTooltip.
        /// </summary>
        public static string ControllerEmailAddressTooltip {
            get {
                return ResourceManager.GetString("ControllerEmailAddressTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ControllerExpirationDateTooltip.
        /// </summary>
        public static string ControllerExpirationDateTooltip {
            get {
                return ResourceManager.GetString("ControllerExpirationDateTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ControllerHasAreaDoors.
        /// </summary>
        public static string ControllerHasAreaDoors {
            get {
                return ResourceManager.GetString("ControllerHasAreaDoors", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ControllerMisconfigured.
        /// </summary>
        public static string ControllerMisconfigured {
            get {
                return ResourceManager.GetString("ControllerMisconfigured", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ControllerName.
        /// </summary>
        public static string ControllerName {
            get {
                return ResourceManager.GetString("ControllerName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ControllerNameTooltip.
        /// </summary>
        public static string ControllerNameTooltip {
            get {
                return ResourceManager.GetString("ControllerNameTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ControllerNotReady.
        /// </summary>
        public static string ControllerNotReady {
            get {
                return ResourceManager.GetString("ControllerNotReady", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ControllerOrganizationUnitTooltip.
        /// </summary>
        public static string ControllerOrganizationUnitTooltip {
            get {
                return ResourceManager.GetString("ControllerOrganizationUnitTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ControllerStateProvinceTooltip.
        /// </summary>
        public static string ControllerStateProvinceTooltip {
            get {
                return ResourceManager.GetString("ControllerStateProvinceTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CountryCodeInvalid.
        /// </summary>
        public static string CountryCodeInvalid {
            get {
                return ResourceManager.GetString("CountryCodeInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CreateFromTemplateDisplayName.
        /// </summary>
        public static string CreateFromTemplateDisplayName {
            get {
                return ResourceManager.GetString("CreateFromTemplateDisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CredentialAssignRandomCardNumber.
        /// </summary>
        public static string CredentialAssignRandomCardNumber {
            get {
                return ResourceManager.GetString("CredentialAssignRandomCardNumber", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CredentialBLEEnabledToolTipText.
        /// </summary>
        public static string CredentialBLEEnabledToolTipText {
            get {
                return ResourceManager.GetString("CredentialBLEEnabledToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CrossClusterCannotBeCarpoolArea.
        /// </summary>
        public static string CrossClusterCannotBeCarpoolArea {
            get {
                return ResourceManager.GetString("CrossClusterCannotBeCarpoolArea", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CrossControllerActivateOutput.
        /// </summary>
        public static string CrossControllerActivateOutput {
            get {
                return ResourceManager.GetString("CrossControllerActivateOutput", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CurrentPersonnelRecords.
        /// </summary>
        public static string CurrentPersonnelRecords {
            get {
                return ResourceManager.GetString("CurrentPersonnelRecords", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CurrentVersion.
        /// </summary>
        public static string CurrentVersion {
            get {
                return ResourceManager.GetString("CurrentVersion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CurrentViewLabel.
        /// </summary>
        public static string CurrentViewLabel {
            get {
                return ResourceManager.GetString("CurrentViewLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CustomClearanceButtonWarning.
        /// </summary>
        public static string CustomClearanceButtonWarning {
            get {
                return ResourceManager.GetString("CustomClearanceButtonWarning", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CustomRequesterChangedWarning.
        /// </summary>
        public static string CustomRequesterChangedWarning {
            get {
                return ResourceManager.GetString("CustomRequesterChangedWarning", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DSMTamperAlarmDisable.
        /// </summary>
        public static string DSMTamperAlarmDisable {
            get {
                return ResourceManager.GetString("DSMTamperAlarmDisable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DSMTamperAlarmEnable.
        /// </summary>
        public static string DSMTamperAlarmEnable {
            get {
                return ResourceManager.GetString("DSMTamperAlarmEnable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DSMTamperAlarmsCauses.
        /// </summary>
        public static string DSMTamperAlarmsCauses {
            get {
                return ResourceManager.GetString("DSMTamperAlarmsCauses", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DataBaseError.
        /// </summary>
        public static string DataBaseError {
            get {
                return ResourceManager.GetString("DataBaseError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Databaseramsize.
        /// </summary>
        public static string Databaseramsize {
            get {
                return ResourceManager.GetString("Databaseramsize", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Date1.
        /// </summary>
        public static string Date1 {
            get {
                return ResourceManager.GetString("Date1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Date2.
        /// </summary>
        public static string Date2 {
            get {
                return ResourceManager.GetString("Date2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Date3.
        /// </summary>
        public static string Date3 {
            get {
                return ResourceManager.GetString("Date3", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Date4.
        /// </summary>
        public static string Date4 {
            get {
                return ResourceManager.GetString("Date4", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DateFormatValidationError.
        /// </summary>
        public static string DateFormatValidationError {
            get {
                return ResourceManager.GetString("DateFormatValidationError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DateFormatValidationError_Caption.
        /// </summary>
        public static string DateFormatValidationError_Caption {
            get {
                return ResourceManager.GetString("DateFormatValidationError_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DaysToKeepCredentialsOfflineModeToolTipText.
        /// </summary>
        public static string DaysToKeepCredentialsOfflineModeToolTipText {
            get {
                return ResourceManager.GetString("DaysToKeepCredentialsOfflineModeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DefaultArea.
        /// </summary>
        public static string DefaultArea {
            get {
                return ResourceManager.GetString("DefaultArea", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DefaultHardwareStatusItems_dataload.
        /// </summary>
        public static string DefaultHardwareStatusItems_dataload {
            get {
                return ResourceManager.GetString("DefaultHardwareStatusItems_dataload", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DefaultNonHardwareItems_dataload.
        /// </summary>
        public static string DefaultNonHardwareItems_dataload {
            get {
                return ResourceManager.GetString("DefaultNonHardwareItems_dataload", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DefaultVideoItems_dataload.
        /// </summary>
        public static string DefaultVideoItems_dataload {
            get {
                return ResourceManager.GetString("DefaultVideoItems_dataload", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DelayRelockValidTooltip.
        /// </summary>
        public static string DelayRelockValidTooltip {
            get {
                return ResourceManager.GetString("DelayRelockValidTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DeleteCHUIDFormatWarningOne.
        /// </summary>
        public static string DeleteCHUIDFormatWarningOne {
            get {
                return ResourceManager.GetString("DeleteCHUIDFormatWarningOne", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DeleteCHUIDFormatWarningSome.
        /// </summary>
        public static string DeleteCHUIDFormatWarningSome {
            get {
                return ResourceManager.GetString("DeleteCHUIDFormatWarningSome", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DeleteControllersWarning.
        /// </summary>
        public static string DeleteControllersWarning {
            get {
                return ResourceManager.GetString("DeleteControllersWarning", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DeletingTitle.
        /// </summary>
        public static string DeletingTitle {
            get {
                return ResourceManager.GetString("DeletingTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DemusterAreaConfirmation.
        /// </summary>
        public static string DemusterAreaConfirmation {
            get {
                return ResourceManager.GetString("DemusterAreaConfirmation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DemusterAreaExecutor.
        /// </summary>
        public static string DemusterAreaExecutor {
            get {
                return ResourceManager.GetString("DemusterAreaExecutor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DemusterAreaFinalMessage.
        /// </summary>
        public static string DemusterAreaFinalMessage {
            get {
                return ResourceManager.GetString("DemusterAreaFinalMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DemusterAreaFinalMessageNoArea.
        /// </summary>
        public static string DemusterAreaFinalMessageNoArea {
            get {
                return ResourceManager.GetString("DemusterAreaFinalMessageNoArea", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DemusterAreaProgressMessage.
        /// </summary>
        public static string DemusterAreaProgressMessage {
            get {
                return ResourceManager.GetString("DemusterAreaProgressMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DemusterAreaProgressMessageNoAreaName.
        /// </summary>
        public static string DemusterAreaProgressMessageNoAreaName {
            get {
                return ResourceManager.GetString("DemusterAreaProgressMessageNoAreaName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DemusterAreaQuestion.
        /// </summary>
        public static string DemusterAreaQuestion {
            get {
                return ResourceManager.GetString("DemusterAreaQuestion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DemusteringAreaCannotBeMusteringArea.
        /// </summary>
        public static string DemusteringAreaCannotBeMusteringArea {
            get {
                return ResourceManager.GetString("DemusteringAreaCannotBeMusteringArea", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DenyCertificateRequest.
        /// </summary>
        public static string DenyCertificateRequest {
            get {
                return ResourceManager.GetString("DenyCertificateRequest", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Diagnostics.
        /// </summary>
        public static string Diagnostics {
            get {
                return ResourceManager.GetString("Diagnostics", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Dialup.
        /// </summary>
        public static string Dialup {
            get {
                return ResourceManager.GetString("Dialup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DisableWebDiagnostic.
        /// </summary>
        public static string DisableWebDiagnostic {
            get {
                return ResourceManager.GetString("DisableWebDiagnostic", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DisplayDoorMonitoringExecutor.
        /// </summary>
        public static string DisplayDoorMonitoringExecutor {
            get {
                return ResourceManager.GetString("DisplayDoorMonitoringExecutor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DisplayDoorsAndInputsExecutor.
        /// </summary>
        public static string DisplayDoorsAndInputsExecutor {
            get {
                return ResourceManager.GetString("DisplayDoorsAndInputsExecutor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DisplayOccupancyGroupsExecutor.
        /// </summary>
        public static string DisplayOccupancyGroupsExecutor {
            get {
                return ResourceManager.GetString("DisplayOccupancyGroupsExecutor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoYouWantToContinuePrompt.
        /// </summary>
        public static string DoYouWantToContinuePrompt {
            get {
                return ResourceManager.GetString("DoYouWantToContinuePrompt", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoYouWantToSaveChanges.
        /// </summary>
        public static string DoYouWantToSaveChanges {
            get {
                return ResourceManager.GetString("DoYouWantToSaveChanges", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DocumentNotImported.
        /// </summary>
        public static string DocumentNotImported {
            get {
                return ResourceManager.GetString("DocumentNotImported", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DocumentTooBig.
        /// </summary>
        public static string DocumentTooBig {
            get {
                return ResourceManager.GetString("DocumentTooBig", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorActionIncorrectConfiguration.
        /// </summary>
        public static string DoorActionIncorrectConfiguration {
            get {
                return ResourceManager.GetString("DoorActionIncorrectConfiguration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorEntranceExitShuntTime.
        /// </summary>
        public static string DoorEntranceExitShuntTime {
            get {
                return ResourceManager.GetString("DoorEntranceExitShuntTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorEntranceExitUnlockTimeHeader.
        /// </summary>
        public static string DoorEntranceExitUnlockTimeHeader {
            get {
                return ResourceManager.GetString("DoorEntranceExitUnlockTimeHeader", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorEntranceExitWaitTimeHeader.
        /// </summary>
        public static string DoorEntranceExitWaitTimeHeader {
            get {
                return ResourceManager.GetString("DoorEntranceExitWaitTimeHeader", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorEntranceReaderDisabled.
        /// </summary>
        public static string DoorEntranceReaderDisabled {
            get {
                return ResourceManager.GetString("DoorEntranceReaderDisabled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorEntranceReaderEnabled.
        /// </summary>
        public static string DoorEntranceReaderEnabled {
            get {
                return ResourceManager.GetString("DoorEntranceReaderEnabled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorExitReaderDisabled.
        /// </summary>
        public static string DoorExitReaderDisabled {
            get {
                return ResourceManager.GetString("DoorExitReaderDisabled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorExitReaderEnabled.
        /// </summary>
        public static string DoorExitReaderEnabled {
            get {
                return ResourceManager.GetString("DoorExitReaderEnabled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorForcedAlarmDisable.
        /// </summary>
        public static string DoorForcedAlarmDisable {
            get {
                return ResourceManager.GetString("DoorForcedAlarmDisable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorForcedAlarmEnable.
        /// </summary>
        public static string DoorForcedAlarmEnable {
            get {
                return ResourceManager.GetString("DoorForcedAlarmEnable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorForcedAlarmsCauses.
        /// </summary>
        public static string DoorForcedAlarmsCauses {
            get {
                return ResourceManager.GetString("DoorForcedAlarmsCauses", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorHeldAlarmsCauses.
        /// </summary>
        public static string DoorHeldAlarmsCauses {
            get {
                return ResourceManager.GetString("DoorHeldAlarmsCauses", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorHeldOpenAlarmDisable.
        /// </summary>
        public static string DoorHeldOpenAlarmDisable {
            get {
                return ResourceManager.GetString("DoorHeldOpenAlarmDisable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorHeldOpenAlarmEnable.
        /// </summary>
        public static string DoorHeldOpenAlarmEnable {
            get {
                return ResourceManager.GetString("DoorHeldOpenAlarmEnable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorInputLinkIncorrectConfiguration.
        /// </summary>
        public static string DoorInputLinkIncorrectConfiguration {
            get {
                return ResourceManager.GetString("DoorInputLinkIncorrectConfiguration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorLock1.
        /// </summary>
        public static string DoorLock1 {
            get {
                return ResourceManager.GetString("DoorLock1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorLock2.
        /// </summary>
        public static string DoorLock2 {
            get {
                return ResourceManager.GetString("DoorLock2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorMonitoringFormTitle.
        /// </summary>
        public static string DoorMonitoringFormTitle {
            get {
                return ResourceManager.GetString("DoorMonitoringFormTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorOpenAlarmDisable.
        /// </summary>
        public static string DoorOpenAlarmDisable {
            get {
                return ResourceManager.GetString("DoorOpenAlarmDisable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorOpenAlarmEnable.
        /// </summary>
        public static string DoorOpenAlarmEnable {
            get {
                return ResourceManager.GetString("DoorOpenAlarmEnable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorOpenTamperAlarmsCauses.
        /// </summary>
        public static string DoorOpenTamperAlarmsCauses {
            get {
                return ResourceManager.GetString("DoorOpenTamperAlarmsCauses", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorRexDisabled.
        /// </summary>
        public static string DoorRexDisabled {
            get {
                return ResourceManager.GetString("DoorRexDisabled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorRexEnabled.
        /// </summary>
        public static string DoorRexEnabled {
            get {
                return ResourceManager.GetString("DoorRexEnabled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorSwitch1.
        /// </summary>
        public static string DoorSwitch1 {
            get {
                return ResourceManager.GetString("DoorSwitch1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorSwitch2.
        /// </summary>
        public static string DoorSwitch2 {
            get {
                return ResourceManager.GetString("DoorSwitch2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorVisitorManagementDoorDirectionValue_In.
        /// </summary>
        public static string DoorVisitorManagementDoorDirectionValue_In {
            get {
                return ResourceManager.GetString("DoorVisitorManagementDoorDirectionValue_In", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorVisitorManagementDoorDirectionValue_InOut.
        /// </summary>
        public static string DoorVisitorManagementDoorDirectionValue_InOut {
            get {
                return ResourceManager.GetString("DoorVisitorManagementDoorDirectionValue_InOut", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorVisitorManagementDoorDirectionValue_Out.
        /// </summary>
        public static string DoorVisitorManagementDoorDirectionValue_Out {
            get {
                return ResourceManager.GetString("DoorVisitorManagementDoorDirectionValue_Out", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorsAndInputFormTitle.
        /// </summary>
        public static string DoorsAndInputFormTitle {
            get {
                return ResourceManager.GetString("DoorsAndInputFormTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Doorson.
        /// </summary>
        public static string Doorson {
            get {
                return ResourceManager.GetString("Doorson", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DuplicateBoardID.
        /// </summary>
        public static string DuplicateBoardID {
            get {
                return ResourceManager.GetString("DuplicateBoardID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DuplicateCategory.
        /// </summary>
        public static string DuplicateCategory {
            get {
                return ResourceManager.GetString("DuplicateCategory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DuplicateCategoryError.
        /// </summary>
        public static string DuplicateCategoryError {
            get {
                return ResourceManager.GetString("DuplicateCategoryError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DuplicateCommPort.
        /// </summary>
        public static string DuplicateCommPort {
            get {
                return ResourceManager.GetString("DuplicateCommPort", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DuplicateCommPortiSTAR.
        /// </summary>
        public static string DuplicateCommPortiSTAR {
            get {
                return ResourceManager.GetString("DuplicateCommPortiSTAR", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DuplicateDoorArea.
        /// </summary>
        public static string DuplicateDoorArea {
            get {
                return ResourceManager.GetString("DuplicateDoorArea", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DuplicateEntry.
        /// </summary>
        public static string DuplicateEntry {
            get {
                return ResourceManager.GetString("DuplicateEntry", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DuplicateIPAddress.
        /// </summary>
        public static string DuplicateIPAddress {
            get {
                return ResourceManager.GetString("DuplicateIPAddress", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DuplicateInt6Value.
        /// </summary>
        public static string DuplicateInt6Value {
            get {
                return ResourceManager.GetString("DuplicateInt6Value", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DuplicateReaderArea.
        /// </summary>
        public static string DuplicateReaderArea {
            get {
                return ResourceManager.GetString("DuplicateReaderArea", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DuplicateText12Value.
        /// </summary>
        public static string DuplicateText12Value {
            get {
                return ResourceManager.GetString("DuplicateText12Value", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DuplicateText13Value.
        /// </summary>
        public static string DuplicateText13Value {
            get {
                return ResourceManager.GetString("DuplicateText13Value", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DuplicatedFloors.
        /// </summary>
        public static string DuplicatedFloors {
            get {
                return ResourceManager.GetString("DuplicatedFloors", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DuplicatedInputs.
        /// </summary>
        public static string DuplicatedInputs {
            get {
                return ResourceManager.GetString("DuplicatedInputs", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DuplicatedOutputs.
        /// </summary>
        public static string DuplicatedOutputs {
            get {
                return ResourceManager.GetString("DuplicatedOutputs", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Edit.
        /// </summary>
        public static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EditDesign.
        /// </summary>
        public static string EditDesign {
            get {
                return ResourceManager.GetString("EditDesign", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon EditIcon {
            get {
                object obj = ResourceManager.GetObject("EditIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EditPersonVerb.
        /// </summary>
        public static string EditPersonVerb {
            get {
                return ResourceManager.GetString("EditPersonVerb", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ElevatorButtonList.
        /// </summary>
        public static string ElevatorButtonList {
            get {
                return ResourceManager.GetString("ElevatorButtonList", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ElevatorMaintenanceModeToolTipText.
        /// </summary>
        public static string ElevatorMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("ElevatorMaintenanceModeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Elevators.
        /// </summary>
        public static string Elevators {
            get {
                return ResourceManager.GetString("Elevators", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Elevatorson.
        /// </summary>
        public static string Elevatorson {
            get {
                return ResourceManager.GetString("Elevatorson", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EmailReminderVerb.
        /// </summary>
        public static string EmailReminderVerb {
            get {
                return ResourceManager.GetString("EmailReminderVerb", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EmptyAddressOSDP.
        /// </summary>
        public static string EmptyAddressOSDP {
            get {
                return ResourceManager.GetString("EmptyAddressOSDP", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EmptyIPAddress.
        /// </summary>
        public static string EmptyIPAddress {
            get {
                return ResourceManager.GetString("EmptyIPAddress", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EnableWebDiagnostics.
        /// </summary>
        public static string EnableWebDiagnostics {
            get {
                return ResourceManager.GetString("EnableWebDiagnostics", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enabled.
        /// </summary>
        public static string Enabled {
            get {
                return ResourceManager.GetString("Enabled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EncryptionConfirmContinue.
        /// </summary>
        public static string EncryptionConfirmContinue {
            get {
                return ResourceManager.GetString("EncryptionConfirmContinue", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EncryptionIP_ACMNote.
        /// </summary>
        public static string EncryptionIP_ACMNote {
            get {
                return ResourceManager.GetString("EncryptionIP_ACMNote", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EncryptionMethodToolTip.
        /// </summary>
        public static string EncryptionMethodToolTip {
            get {
                return ResourceManager.GetString("EncryptionMethodToolTip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EncryptionOptionVideoInvalid.
        /// </summary>
        public static string EncryptionOptionVideoInvalid {
            get {
                return ResourceManager.GetString("EncryptionOptionVideoInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EncryptionSettingMismatch.
        /// </summary>
        public static string EncryptionSettingMismatch {
            get {
                return ResourceManager.GetString("EncryptionSettingMismatch", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EncryptionSettingMismatchCaption.
        /// </summary>
        public static string EncryptionSettingMismatchCaption {
            get {
                return ResourceManager.GetString("EncryptionSettingMismatchCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EnrollVerb.
        /// </summary>
        public static string EnrollVerb {
            get {
                return ResourceManager.GetString("EnrollVerb", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ErrorAddingCardFormats.
        /// </summary>
        public static string ErrorAddingCardFormats {
            get {
                return ResourceManager.GetString("ErrorAddingCardFormats", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ErrorAssigningClearances.
        /// </summary>
        public static string ErrorAssigningClearances {
            get {
                return ResourceManager.GetString("ErrorAssigningClearances", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ErrorDemusteringArea.
        /// </summary>
        public static string ErrorDemusteringArea {
            get {
                return ResourceManager.GetString("ErrorDemusteringArea", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ErrorDemusteringAreaNoAreaName.
        /// </summary>
        public static string ErrorDemusteringAreaNoAreaName {
            get {
                return ResourceManager.GetString("ErrorDemusteringAreaNoAreaName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ErrorFilePatternEmpty.
        /// </summary>
        public static string ErrorFilePatternEmpty {
            get {
                return ResourceManager.GetString("ErrorFilePatternEmpty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ErrorFolderDoesNotExist.
        /// </summary>
        public static string ErrorFolderDoesNotExist {
            get {
                return ResourceManager.GetString("ErrorFolderDoesNotExist", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ErrorGetControllerCertificateCollection.
        /// </summary>
        public static string ErrorGetControllerCertificateCollection {
            get {
                return ResourceManager.GetString("ErrorGetControllerCertificateCollection", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ErrorGetControllerCertificates.
        /// </summary>
        public static string ErrorGetControllerCertificates {
            get {
                return ResourceManager.GetString("ErrorGetControllerCertificates", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ErrorInCCUREID.
        /// </summary>
        public static string ErrorInCCUREID {
            get {
                return ResourceManager.GetString("ErrorInCCUREID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ErrorRemovingClearances.
        /// </summary>
        public static string ErrorRemovingClearances {
            get {
                return ResourceManager.GetString("ErrorRemovingClearances", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ErrorSavingFloor.
        /// </summary>
        public static string ErrorSavingFloor {
            get {
                return ResourceManager.GetString("ErrorSavingFloor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ErrorSavingInput.
        /// </summary>
        public static string ErrorSavingInput {
            get {
                return ResourceManager.GetString("ErrorSavingInput", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ErrorSavingOutput.
        /// </summary>
        public static string ErrorSavingOutput {
            get {
                return ResourceManager.GetString("ErrorSavingOutput", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ErrorSavingRader.
        /// </summary>
        public static string ErrorSavingRader {
            get {
                return ResourceManager.GetString("ErrorSavingRader", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ErrorSavingSingleInput.
        /// </summary>
        public static string ErrorSavingSingleInput {
            get {
                return ResourceManager.GetString("ErrorSavingSingleInput", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ErrorSavingWidget.
        /// </summary>
        public static string ErrorSavingWidget {
            get {
                return ResourceManager.GetString("ErrorSavingWidget", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ErrorUpdateFirmware.
        /// </summary>
        public static string ErrorUpdateFirmware {
            get {
                return ResourceManager.GetString("ErrorUpdateFirmware", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EscortEnforcementToolTipText.
        /// </summary>
        public static string EscortEnforcementToolTipText {
            get {
                return ResourceManager.GetString("EscortEnforcementToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ExceptionFormatString.
        /// </summary>
        public static string ExceptionFormatString {
            get {
                return ResourceManager.GetString("ExceptionFormatString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ExpirationTimeInvalid.
        /// </summary>
        public static string ExpirationTimeInvalid {
            get {
                return ResourceManager.GetString("ExpirationTimeInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Expired.
        /// </summary>
        public static string Expired {
            get {
                return ResourceManager.GetString("Expired", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ExpiringClearanceDatesNotSet.
        /// </summary>
        public static string ExpiringClearanceDatesNotSet {
            get {
                return ResourceManager.GetString("ExpiringClearanceDatesNotSet", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ExpiringClearanceFormatError.
        /// </summary>
        public static string ExpiringClearanceFormatError {
            get {
                return ResourceManager.GetString("ExpiringClearanceFormatError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ExpiringClearanceInvalidDates.
        /// </summary>
        public static string ExpiringClearanceInvalidDates {
            get {
                return ResourceManager.GetString("ExpiringClearanceInvalidDates", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ExplorerBarDisplayName.
        /// </summary>
        public static string ExplorerBarDisplayName {
            get {
                return ResourceManager.GetString("ExplorerBarDisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ExplorerBarObjectInvalid.
        /// </summary>
        public static string ExplorerBarObjectInvalid {
            get {
                return ResourceManager.GetString("ExplorerBarObjectInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ExplorerBarObjectInvalidTitle.
        /// </summary>
        public static string ExplorerBarObjectInvalidTitle {
            get {
                return ResourceManager.GetString("ExplorerBarObjectInvalidTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ExplorerBarObjectType.
        /// </summary>
        public static string ExplorerBarObjectType {
            get {
                return ResourceManager.GetString("ExplorerBarObjectType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ExplorerBarToolTip.
        /// </summary>
        public static string ExplorerBarToolTip {
            get {
                return ResourceManager.GetString("ExplorerBarToolTip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ExportPortraitsOpenFolder.
        /// </summary>
        public static string ExportPortraitsOpenFolder {
            get {
                return ResourceManager.GetString("ExportPortraitsOpenFolder", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ExportSelectedPortraitsVerb.
        /// </summary>
        public static string ExportSelectedPortraitsVerb {
            get {
                return ResourceManager.GetString("ExportSelectedPortraitsVerb", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ExternalApplications.
        /// </summary>
        public static string ExternalApplications {
            get {
                return ResourceManager.GetString("ExternalApplications", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ExternalBatteryLow.
        /// </summary>
        public static string ExternalBatteryLow {
            get {
                return ResourceManager.GetString("ExternalBatteryLow", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FAIKeySupervisionState.
        /// </summary>
        public static string FAIKeySupervisionState {
            get {
                return ResourceManager.GetString("FAIKeySupervisionState", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FAIRelayControl.
        /// </summary>
        public static string FAIRelayControl {
            get {
                return ResourceManager.GetString("FAIRelayControl", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FAISupervisionState.
        /// </summary>
        public static string FAISupervisionState {
            get {
                return ResourceManager.GetString("FAISupervisionState", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FIPSValidation.
        /// </summary>
        public static string FIPSValidation {
            get {
                return ResourceManager.GetString("FIPSValidation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FailedReminders.
        /// </summary>
        public static string FailedReminders {
            get {
                return ResourceManager.GetString("FailedReminders", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to False.
        /// </summary>
        public static string False {
            get {
                return ResourceManager.GetString("False", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FieldMustBeNumeric.
        /// </summary>
        public static string FieldMustBeNumeric {
            get {
                return ResourceManager.GetString("FieldMustBeNumeric", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FileNotFound.
        /// </summary>
        public static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FindAllPreviousDoors.
        /// </summary>
        public static string FindAllPreviousDoors {
            get {
                return ResourceManager.GetString("FindAllPreviousDoors", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FindPersonnelAccessInJournalQueryName.
        /// </summary>
        public static string FindPersonnelAccessInJournalQueryName {
            get {
                return ResourceManager.GetString("FindPersonnelAccessInJournalQueryName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FindPersonnelAccessInJournalVerb.
        /// </summary>
        public static string FindPersonnelAccessInJournalVerb {
            get {
                return ResourceManager.GetString("FindPersonnelAccessInJournalVerb", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FindTopPreviousDoors.
        /// </summary>
        public static string FindTopPreviousDoors {
            get {
                return ResourceManager.GetString("FindTopPreviousDoors", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FindVisitsQueryName.
        /// </summary>
        public static string FindVisitsQueryName {
            get {
                return ResourceManager.GetString("FindVisitsQueryName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FindVisitsVerb.
        /// </summary>
        public static string FindVisitsVerb {
            get {
                return ResourceManager.GetString("FindVisitsVerb", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FirmwareDownloadCancelled.
        /// </summary>
        public static string FirmwareDownloadCancelled {
            get {
                return ResourceManager.GetString("FirmwareDownloadCancelled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FirmwareDownloadCompleted.
        /// </summary>
        public static string FirmwareDownloadCompleted {
            get {
                return ResourceManager.GetString("FirmwareDownloadCompleted", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FloorFormatError.
        /// </summary>
        public static string FloorFormatError {
            get {
                return ResourceManager.GetString("FloorFormatError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FloorMaintenanceModeToolTipText.
        /// </summary>
        public static string FloorMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("FloorMaintenanceModeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FloorOverflowError.
        /// </summary>
        public static string FloorOverflowError {
            get {
                return ResourceManager.GetString("FloorOverflowError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ForFutureUse.
        /// </summary>
        public static string ForFutureUse {
            get {
                return ResourceManager.GetString("ForFutureUse", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ForceiStarSchedulesToRespectAllHolidayGroupsOff.
        /// </summary>
        public static string ForceiStarSchedulesToRespectAllHolidayGroupsOff {
            get {
                return ResourceManager.GetString("ForceiStarSchedulesToRespectAllHolidayGroupsOff", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ForceiStarSchedulesToRespectAllHolidayGroupsOff2.
        /// </summary>
        public static string ForceiStarSchedulesToRespectAllHolidayGroupsOff2 {
            get {
                return ResourceManager.GetString("ForceiStarSchedulesToRespectAllHolidayGroupsOff2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ForceiStarSchedulesToRespectAllHolidayGroupsOff3.
        /// </summary>
        public static string ForceiStarSchedulesToRespectAllHolidayGroupsOff3 {
            get {
                return ResourceManager.GetString("ForceiStarSchedulesToRespectAllHolidayGroupsOff3", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ForceiStarSchedulesToRespectAllHolidayGroupsOff4.
        /// </summary>
        public static string ForceiStarSchedulesToRespectAllHolidayGroupsOff4 {
            get {
                return ResourceManager.GetString("ForceiStarSchedulesToRespectAllHolidayGroupsOff4", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ForceiStarSchedulesToRespectAllHolidayGroupsOn.
        /// </summary>
        public static string ForceiStarSchedulesToRespectAllHolidayGroupsOn {
            get {
                return ResourceManager.GetString("ForceiStarSchedulesToRespectAllHolidayGroupsOn", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FormatError.
        /// </summary>
        public static string FormatError {
            get {
                return ResourceManager.GetString("FormatError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FullDownload.
        /// </summary>
        public static string FullDownload {
            get {
                return ResourceManager.GetString("FullDownload", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FullPath.
        /// </summary>
        public static string FullPath {
            get {
                return ResourceManager.GetString("FullPath", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FullPersonnelDownload.
        /// </summary>
        public static string FullPersonnelDownload {
            get {
                return ResourceManager.GetString("FullPersonnelDownload", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to GenerateCertificateFailed.
        /// </summary>
        public static string GenerateCertificateFailed {
            get {
                return ResourceManager.GetString("GenerateCertificateFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to GetBLEReadersFromInboundReaderErr.
        /// </summary>
        public static string GetBLEReadersFromInboundReaderErr {
            get {
                return ResourceManager.GetString("GetBLEReadersFromInboundReaderErr", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to GetDoorCountForIPACMBoardErr.
        /// </summary>
        public static string GetDoorCountForIPACMBoardErr {
            get {
                return ResourceManager.GetString("GetDoorCountForIPACMBoardErr", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to GetGuardTourStopInputsErr.
        /// </summary>
        public static string GetGuardTourStopInputsErr {
            get {
                return ResourceManager.GetString("GetGuardTourStopInputsErr", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to GraceCarpoolGroup.
        /// </summary>
        public static string GraceCarpoolGroup {
            get {
                return ResourceManager.GetString("GraceCarpoolGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to GracePerson.
        /// </summary>
        public static string GracePerson {
            get {
                return ResourceManager.GetString("GracePerson", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to GroupBoxOnboardEthernetAdapterText.
        /// </summary>
        public static string GroupBoxOnboardEthernetAdapterText {
            get {
                return ResourceManager.GetString("GroupBoxOnboardEthernetAdapterText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to GroupBoxOutputBaseLabel.
        /// </summary>
        public static string GroupBoxOutputBaseLabel {
            get {
                return ResourceManager.GetString("GroupBoxOutputBaseLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to GroupBoxSEOutputLabel.
        /// </summary>
        public static string GroupBoxSEOutputLabel {
            get {
                return ResourceManager.GetString("GroupBoxSEOutputLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Groups.
        /// </summary>
        public static string Groups {
            get {
                return ResourceManager.GetString("Groups", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon GuardTourCancelIcon {
            get {
                object obj = ResourceManager.GetObject("GuardTourCancelIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon GuardTourDetailsIcon {
            get {
                object obj = ResourceManager.GetObject("GuardTourDetailsIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon GuardTourResumeIcon {
            get {
                object obj = ResourceManager.GetObject("GuardTourResumeIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon GuardTourStartIcon {
            get {
                object obj = ResourceManager.GetObject("GuardTourStartIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon GuardTourStopEdit {
            get {
                object obj = ResourceManager.GetObject("GuardTourStopEdit", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to GuardTourStopMaxError.
        /// </summary>
        public static string GuardTourStopMaxError {
            get {
                return ResourceManager.GetString("GuardTourStopMaxError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to GuardTourStopMaxReached.
        /// </summary>
        public static string GuardTourStopMaxReached {
            get {
                return ResourceManager.GetString("GuardTourStopMaxReached", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon GuardTourSuspendIcon {
            get {
                object obj = ResourceManager.GetObject("GuardTourSuspendIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GuardTour_Active {
            get {
                object obj = ResourceManager.GetObject("GuardTour_Active", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GuardTour_Active_Error {
            get {
                object obj = ResourceManager.GetObject("GuardTour_Active_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GuardTour_CanceledDueToError {
            get {
                object obj = ResourceManager.GetObject("GuardTour_CanceledDueToError", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GuardTour_Cancelled {
            get {
                object obj = ResourceManager.GetObject("GuardTour_Cancelled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GuardTour_Completed {
            get {
                object obj = ResourceManager.GetObject("GuardTour_Completed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GuardTour_CompletedLate {
            get {
                object obj = ResourceManager.GetObject("GuardTour_CompletedLate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GuardTour_Completed_Early {
            get {
                object obj = ResourceManager.GetObject("GuardTour_Completed_Early", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GuardTour_Completed_WithError {
            get {
                object obj = ResourceManager.GetObject("GuardTour_Completed_WithError", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GuardTour_Disabled {
            get {
                object obj = ResourceManager.GetObject("GuardTour_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GuardTour_Duress {
            get {
                object obj = ResourceManager.GetObject("GuardTour_Duress", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GuardTour_FailedToStart {
            get {
                object obj = ResourceManager.GetObject("GuardTour_FailedToStart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GuardTour_Inactive {
            get {
                object obj = ResourceManager.GetObject("GuardTour_Inactive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GuardTour_NotCompletedOnTime {
            get {
                object obj = ResourceManager.GetObject("GuardTour_NotCompletedOnTime", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GuardTour_Resumed {
            get {
                object obj = ResourceManager.GetObject("GuardTour_Resumed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GuardTour_Started_Early {
            get {
                object obj = ResourceManager.GetObject("GuardTour_Started_Early", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GuardTour_Started_Late {
            get {
                object obj = ResourceManager.GetObject("GuardTour_Started_Late", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GuardTour_Started_OnTime {
            get {
                object obj = ResourceManager.GetObject("GuardTour_Started_OnTime", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GuardTour_Started_OnTime_Error {
            get {
                object obj = ResourceManager.GetObject("GuardTour_Started_OnTime_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GuardTour_Suspended {
            get {
                object obj = ResourceManager.GetObject("GuardTour_Suspended", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GuardTour_SuspendedTooLong {
            get {
                object obj = ResourceManager.GetObject("GuardTour_SuspendedTooLong", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GuardTour_Unknown {
            get {
                object obj = ResourceManager.GetObject("GuardTour_Unknown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HardwareStatus.
        /// </summary>
        public static string HardwareStatus {
            get {
                return ResourceManager.GetString("HardwareStatus", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HighLatencyThresholdToolTipText.
        /// </summary>
        public static string HighLatencyThresholdToolTipText {
            get {
                return ResourceManager.GetString("HighLatencyThresholdToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HostCertificateCreationDateTooltip.
        /// </summary>
        public static string HostCertificateCreationDateTooltip {
            get {
                return ResourceManager.GetString("HostCertificateCreationDateTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HostCertificateErrorOnLoad.
        /// </summary>
        public static string HostCertificateErrorOnLoad {
            get {
                return ResourceManager.GetString("HostCertificateErrorOnLoad", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HostCertificateExpiresTooltip.
        /// </summary>
        public static string HostCertificateExpiresTooltip {
            get {
                return ResourceManager.GetString("HostCertificateExpiresTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HostCertificateName.
        /// </summary>
        public static string HostCertificateName {
            get {
                return ResourceManager.GetString("HostCertificateName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HostCertificateNameTooltip.
        /// </summary>
        public static string HostCertificateNameTooltip {
            get {
                return ResourceManager.GetString("HostCertificateNameTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HostCityTooltip.
        /// </summary>
        public static string HostCityTooltip {
            get {
                return ResourceManager.GetString("HostCityTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HostCompanyTooltip.
        /// </summary>
        public static string HostCompanyTooltip {
            get {
                return ResourceManager.GetString("HostCompanyTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HostCountryCodeTooltip.
        /// </summary>
        public static string HostCountryCodeTooltip {
            get {
                return ResourceManager.GetString("HostCountryCodeTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HostEmailAddressTooltip.
        /// </summary>
        public static string HostEmailAddressTooltip {
            get {
                return ResourceManager.GetString("HostEmailAddressTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HostEventNotAllowedIPACMLatencyAlarm.
        /// </summary>
        public static string HostEventNotAllowedIPACMLatencyAlarm {
            get {
                return ResourceManager.GetString("HostEventNotAllowedIPACMLatencyAlarm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HostExpirationDateTooltip.
        /// </summary>
        public static string HostExpirationDateTooltip {
            get {
                return ResourceManager.GetString("HostExpirationDateTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HostModemMaintenanceModeToolTipText.
        /// </summary>
        public static string HostModemMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("HostModemMaintenanceModeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HostMondemMaintenanceModeToolTipText.
        /// </summary>
        public static string HostMondemMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("HostMondemMaintenanceModeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HostOrganizationUnitTooltip.
        /// </summary>
        public static string HostOrganizationUnitTooltip {
            get {
                return ResourceManager.GetString("HostOrganizationUnitTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HostStateProvinceTooltip.
        /// </summary>
        public static string HostStateProvinceTooltip {
            get {
                return ResourceManager.GetString("HostStateProvinceTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hub.
        /// </summary>
        public static string Hub {
            get {
                return ResourceManager.GetString("Hub", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IDSCAN_CAPTION.
        /// </summary>
        public static string IDSCAN_CAPTION {
            get {
                return ResourceManager.GetString("IDSCAN_CAPTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IDSCAN_FieldMapping_NODATAFound_Caption.
        /// </summary>
        public static string IDSCAN_FieldMapping_NODATAFound_Caption {
            get {
                return ResourceManager.GetString("IDSCAN_FieldMapping_NODATAFound_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IDSCAN_FieldMapping_NODATAFound_ErrorMessage.
        /// </summary>
        public static string IDSCAN_FieldMapping_NODATAFound_ErrorMessage {
            get {
                return ResourceManager.GetString("IDSCAN_FieldMapping_NODATAFound_ErrorMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IDSCAN_NODATAFound_Caption.
        /// </summary>
        public static string IDSCAN_NODATAFound_Caption {
            get {
                return ResourceManager.GetString("IDSCAN_NODATAFound_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IDSCAN_NODATA_ERRORMessage.
        /// </summary>
        public static string IDSCAN_NODATA_ERRORMessage {
            get {
                return ResourceManager.GetString("IDSCAN_NODATA_ERRORMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IDSCAN_NoRecordFound.
        /// </summary>
        public static string IDSCAN_NoRecordFound {
            get {
                return ResourceManager.GetString("IDSCAN_NoRecordFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IDScan_Connection_Error.
        /// </summary>
        public static string IDScan_Connection_Error {
            get {
                return ResourceManager.GetString("IDScan_Connection_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IDScan_Connection_Error_Caption.
        /// </summary>
        public static string IDScan_Connection_Error_Caption {
            get {
                return ResourceManager.GetString("IDScan_Connection_Error_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IDScan_CreateNewPersonnelMessage.
        /// </summary>
        public static string IDScan_CreateNewPersonnelMessage {
            get {
                return ResourceManager.GetString("IDScan_CreateNewPersonnelMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IDScan_Error_UDFFieldMapping.
        /// </summary>
        public static string IDScan_Error_UDFFieldMapping {
            get {
                return ResourceManager.GetString("IDScan_Error_UDFFieldMapping", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IDScan_FieldMappingError.
        /// </summary>
        public static string IDScan_FieldMappingError {
            get {
                return ResourceManager.GetString("IDScan_FieldMappingError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IDScan_SDK_Error.
        /// </summary>
        public static string IDScan_SDK_Error {
            get {
                return ResourceManager.GetString("IDScan_SDK_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IDScan_SDK_Error_Caption.
        /// </summary>
        public static string IDScan_SDK_Error_Caption {
            get {
                return ResourceManager.GetString("IDScan_SDK_Error_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IDScan_VisitMessage_CAPTION.
        /// </summary>
        public static string IDScan_VisitMessage_CAPTION {
            get {
                return ResourceManager.GetString("IDScan_VisitMessage_CAPTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IPAddressesMustBeDifferent.
        /// </summary>
        public static string IPAddressesMustBeDifferent {
            get {
                return ResourceManager.GetString("IPAddressesMustBeDifferent", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IPChangeWarning.
        /// </summary>
        public static string IPChangeWarning {
            get {
                return ResourceManager.GetString("IPChangeWarning", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ISCBadReadLimit.
        /// </summary>
        public static string ISCBadReadLimit {
            get {
                return ResourceManager.GetString("ISCBadReadLimit", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ISCControllerAutoDownloadWarning.
        /// </summary>
        public static string ISCControllerAutoDownloadWarning {
            get {
                return ResourceManager.GetString("ISCControllerAutoDownloadWarning", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ISCControllerAutoDownloadWarningTitle.
        /// </summary>
        public static string ISCControllerAutoDownloadWarningTitle {
            get {
                return ResourceManager.GetString("ISCControllerAutoDownloadWarningTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ISCDisableTimeoutTooltip.
        /// </summary>
        public static string ISCDisableTimeoutTooltip {
            get {
                return ResourceManager.GetString("ISCDisableTimeoutTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ISCElevatorGroupNotSupported.
        /// </summary>
        public static string ISCElevatorGroupNotSupported {
            get {
                return ResourceManager.GetString("ISCElevatorGroupNotSupported", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ISCElevatorHasNoISCDoor.
        /// </summary>
        public static string ISCElevatorHasNoISCDoor {
            get {
                return ResourceManager.GetString("ISCElevatorHasNoISCDoor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ISCElevatorSchduleShallBeNever.
        /// </summary>
        public static string ISCElevatorSchduleShallBeNever {
            get {
                return ResourceManager.GetString("ISCElevatorSchduleShallBeNever", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ISCFormatTooltip.
        /// </summary>
        public static string ISCFormatTooltip {
            get {
                return ResourceManager.GetString("ISCFormatTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ISCInvalidCardLimit.
        /// </summary>
        public static string ISCInvalidCardLimit {
            get {
                return ResourceManager.GetString("ISCInvalidCardLimit", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ISCKeyPadBothIntegratedTooltip.
        /// </summary>
        public static string ISCKeyPadBothIntegratedTooltip {
            get {
                return ResourceManager.GetString("ISCKeyPadBothIntegratedTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ISCKeyPadBothSeparateTooltip.
        /// </summary>
        public static string ISCKeyPadBothSeparateTooltip {
            get {
                return ResourceManager.GetString("ISCKeyPadBothSeparateTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ISCKeyPadNoneTooltip.
        /// </summary>
        public static string ISCKeyPadNoneTooltip {
            get {
                return ResourceManager.GetString("ISCKeyPadNoneTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ISCKeyPadOnlyTooltip.
        /// </summary>
        public static string ISCKeyPadOnlyTooltip {
            get {
                return ResourceManager.GetString("ISCKeyPadOnlyTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ISCLine1Tooltip.
        /// </summary>
        public static string ISCLine1Tooltip {
            get {
                return ResourceManager.GetString("ISCLine1Tooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ISCLine2Tooltip.
        /// </summary>
        public static string ISCLine2Tooltip {
            get {
                return ResourceManager.GetString("ISCLine2Tooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IllegalEthernet1IPAddress.
        /// </summary>
        public static string IllegalEthernet1IPAddress {
            get {
                return ResourceManager.GetString("IllegalEthernet1IPAddress", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IllegalEthernet2IPAddress.
        /// </summary>
        public static string IllegalEthernet2IPAddress {
            get {
                return ResourceManager.GetString("IllegalEthernet2IPAddress", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IllegalEthernet2IPAddress2.
        /// </summary>
        public static string IllegalEthernet2IPAddress2 {
            get {
                return ResourceManager.GetString("IllegalEthernet2IPAddress2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ImageRecordMustHaveImage.
        /// </summary>
        public static string ImageRecordMustHaveImage {
            get {
                return ResourceManager.GetString("ImageRecordMustHaveImage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ImageTooBig.
        /// </summary>
        public static string ImageTooBig {
            get {
                return ResourceManager.GetString("ImageTooBig", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ImportDesign.
        /// </summary>
        public static string ImportDesign {
            get {
                return ResourceManager.GetString("ImportDesign", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InPastMonths.
        /// </summary>
        public static string InPastMonths {
            get {
                return ResourceManager.GetString("InPastMonths", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InReaderCauses.
        /// </summary>
        public static string InReaderCauses {
            get {
                return ResourceManager.GetString("InReaderCauses", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InUsedImageError.
        /// </summary>
        public static string InUsedImageError {
            get {
                return ResourceManager.GetString("InUsedImageError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IncorrectBoardTypeConfiguration.
        /// </summary>
        public static string IncorrectBoardTypeConfiguration {
            get {
                return ResourceManager.GetString("IncorrectBoardTypeConfiguration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IncorrectKeypadCommandSum.
        /// </summary>
        public static string IncorrectKeypadCommandSum {
            get {
                return ResourceManager.GetString("IncorrectKeypadCommandSum", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Index.
        /// </summary>
        public static string Index {
            get {
                return ResourceManager.GetString("Index", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IndexedChildNameFormat.
        /// </summary>
        public static string IndexedChildNameFormat {
            get {
                return ResourceManager.GetString("IndexedChildNameFormat", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input1.
        /// </summary>
        public static string Input1 {
            get {
                return ResourceManager.GetString("Input1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input2.
        /// </summary>
        public static string Input2 {
            get {
                return ResourceManager.GetString("Input2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input3.
        /// </summary>
        public static string Input3 {
            get {
                return ResourceManager.GetString("Input3", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input4.
        /// </summary>
        public static string Input4 {
            get {
                return ResourceManager.GetString("Input4", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InputBoardGroupBoxTextEdge.
        /// </summary>
        public static string InputBoardGroupBoxTextEdge {
            get {
                return ResourceManager.GetString("InputBoardGroupBoxTextEdge", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InputBoardGroupBoxTexteX.
        /// </summary>
        public static string InputBoardGroupBoxTexteX {
            get {
                return ResourceManager.GetString("InputBoardGroupBoxTexteX", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InputMaintenanceModeToolTipText.
        /// </summary>
        public static string InputMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("InputMaintenanceModeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InputN.
        /// </summary>
        public static string InputN {
            get {
                return ResourceManager.GetString("InputN", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InputSingleAction.
        /// </summary>
        public static string InputSingleAction {
            get {
                return ResourceManager.GetString("InputSingleAction", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InputString.
        /// </summary>
        public static string InputString {
            get {
                return ResourceManager.GetString("InputString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InputType.
        /// </summary>
        public static string InputType {
            get {
                return ResourceManager.GetString("InputType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InputValueMustBeError.
        /// </summary>
        public static string InputValueMustBeError {
            get {
                return ResourceManager.GetString("InputValueMustBeError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Inputs.
        /// </summary>
        public static string Inputs {
            get {
                return ResourceManager.GetString("Inputs", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Inputson.
        /// </summary>
        public static string Inputson {
            get {
                return ResourceManager.GetString("Inputson", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Int1.
        /// </summary>
        public static string Int1 {
            get {
                return ResourceManager.GetString("Int1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Int2.
        /// </summary>
        public static string Int2 {
            get {
                return ResourceManager.GetString("Int2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Int3.
        /// </summary>
        public static string Int3 {
            get {
                return ResourceManager.GetString("Int3", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Int4.
        /// </summary>
        public static string Int4 {
            get {
                return ResourceManager.GetString("Int4", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Int5.
        /// </summary>
        public static string Int5 {
            get {
                return ResourceManager.GetString("Int5", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Int6.
        /// </summary>
        public static string Int6 {
            get {
                return ResourceManager.GetString("Int6", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Int7.
        /// </summary>
        public static string Int7 {
            get {
                return ResourceManager.GetString("Int7", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Int8.
        /// </summary>
        public static string Int8 {
            get {
                return ResourceManager.GetString("Int8", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Int9.
        /// </summary>
        public static string Int9 {
            get {
                return ResourceManager.GetString("Int9", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap IntrusionZoneArmed {
            get {
                object obj = ResourceManager.GetObject("IntrusionZoneArmed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap IntrusionZoneDisabled {
            get {
                object obj = ResourceManager.GetObject("IntrusionZoneDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap IntrusionZoneDisarmed {
            get {
                object obj = ResourceManager.GetObject("IntrusionZoneDisarmed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap IntrusionZoneNotReadyToArm {
            get {
                object obj = ResourceManager.GetObject("IntrusionZoneNotReadyToArm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap IntrusionZoneUnknown {
            get {
                object obj = ResourceManager.GetObject("IntrusionZoneUnknown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap IntrusionZoneViolated {
            get {
                object obj = ResourceManager.GetObject("IntrusionZoneViolated", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidAddressOSDP.
        /// </summary>
        public static string InvalidAddressOSDP {
            get {
                return ResourceManager.GetString("InvalidAddressOSDP", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidAlphaValues.
        /// </summary>
        public static string InvalidAlphaValues {
            get {
                return ResourceManager.GetString("InvalidAlphaValues", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidApcAddress3_8.
        /// </summary>
        public static string InvalidApcAddress3_8 {
            get {
                return ResourceManager.GetString("InvalidApcAddress3_8", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidApcAddressNormal.
        /// </summary>
        public static string InvalidApcAddressNormal {
            get {
                return ResourceManager.GetString("InvalidApcAddressNormal", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidApcType.
        /// </summary>
        public static string InvalidApcType {
            get {
                return ResourceManager.GetString("InvalidApcType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidArmingDelayValue.
        /// </summary>
        public static string InvalidArmingDelayValue {
            get {
                return ResourceManager.GetString("InvalidArmingDelayValue", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidCHUIDFormat.
        /// </summary>
        public static string InvalidCHUIDFormat {
            get {
                return ResourceManager.GetString("InvalidCHUIDFormat", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidCardLimit.
        /// </summary>
        public static string InvalidCardLimit {
            get {
                return ResourceManager.GetString("InvalidCardLimit", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidCardNumber.
        /// </summary>
        public static string InvalidCardNumber {
            get {
                return ResourceManager.GetString("InvalidCardNumber", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidCardOnlyCardNumber.
        /// </summary>
        public static string InvalidCardOnlyCardNumber {
            get {
                return ResourceManager.GetString("InvalidCardOnlyCardNumber", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidCommandCodeLength.
        /// </summary>
        public static string InvalidCommandCodeLength {
            get {
                return ResourceManager.GetString("InvalidCommandCodeLength", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidDataOnIstarOptions.
        /// </summary>
        public static string InvalidDataOnIstarOptions {
            get {
                return ResourceManager.GetString("InvalidDataOnIstarOptions", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidDebounceValueISC.
        /// </summary>
        public static string InvalidDebounceValueISC {
            get {
                return ResourceManager.GetString("InvalidDebounceValueISC", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidDebounceValueIStar.
        /// </summary>
        public static string InvalidDebounceValueIStar {
            get {
                return ResourceManager.GetString("InvalidDebounceValueIStar", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidDialupConnectFailAttemptsValue.
        /// </summary>
        public static string InvalidDialupConnectFailAttemptsValue {
            get {
                return ResourceManager.GetString("InvalidDialupConnectFailAttemptsValue", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidDisabledCommPort.
        /// </summary>
        public static string InvalidDisabledCommPort {
            get {
                return ResourceManager.GetString("InvalidDisabledCommPort", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidDownloadWaitHour.
        /// </summary>
        public static string InvalidDownloadWaitHour {
            get {
                return ResourceManager.GetString("InvalidDownloadWaitHour", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidDownloadWaitMinutes.
        /// </summary>
        public static string InvalidDownloadWaitMinutes {
            get {
                return ResourceManager.GetString("InvalidDownloadWaitMinutes", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidDuressCode.
        /// </summary>
        public static string InvalidDuressCode {
            get {
                return ResourceManager.GetString("InvalidDuressCode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidEnableController.
        /// </summary>
        public static string InvalidEnableController {
            get {
                return ResourceManager.GetString("InvalidEnableController", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidEntranceRowNoDoorSelection.
        /// </summary>
        public static string InvalidEntranceRowNoDoorSelection {
            get {
                return ResourceManager.GetString("InvalidEntranceRowNoDoorSelection", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidEntry.
        /// </summary>
        public static string InvalidEntry {
            get {
                return ResourceManager.GetString("InvalidEntry", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidExitRowNoDoorSelection.
        /// </summary>
        public static string InvalidExitRowNoDoorSelection {
            get {
                return ResourceManager.GetString("InvalidExitRowNoDoorSelection", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidGroupType.
        /// </summary>
        public static string InvalidGroupType {
            get {
                return ResourceManager.GetString("InvalidGroupType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidHostDelayLessThanPollPeriod.
        /// </summary>
        public static string InvalidHostDelayLessThanPollPeriod {
            get {
                return ResourceManager.GetString("InvalidHostDelayLessThanPollPeriod", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidInputRowNoInputSelection.
        /// </summary>
        public static string InvalidInputRowNoInputSelection {
            get {
                return ResourceManager.GetString("InvalidInputRowNoInputSelection", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidInt64Value.
        /// </summary>
        public static string InvalidInt64Value {
            get {
                return ResourceManager.GetString("InvalidInt64Value", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidLatencyThreshold.
        /// </summary>
        public static string InvalidLatencyThreshold {
            get {
                return ResourceManager.GetString("InvalidLatencyThreshold", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidMaximumCleanup.
        /// </summary>
        public static string InvalidMaximumCleanup {
            get {
                return ResourceManager.GetString("InvalidMaximumCleanup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidNodeAddress.
        /// </summary>
        public static string InvalidNodeAddress {
            get {
                return ResourceManager.GetString("InvalidNodeAddress", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidNumberApcClearances.
        /// </summary>
        public static string InvalidNumberApcClearances {
            get {
                return ResourceManager.GetString("InvalidNumberApcClearances", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidOfflineModeDaysToKeepCredentialValue.
        /// </summary>
        public static string InvalidOfflineModeDaysToKeepCredentialValue {
            get {
                return ResourceManager.GetString("InvalidOfflineModeDaysToKeepCredentialValue", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidOfflineModeLastAdmittedCardNumberValue.
        /// </summary>
        public static string InvalidOfflineModeLastAdmittedCardNumberValue {
            get {
                return ResourceManager.GetString("InvalidOfflineModeLastAdmittedCardNumberValue", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidOfflineModeWaitTimeValue.
        /// </summary>
        public static string InvalidOfflineModeWaitTimeValue {
            get {
                return ResourceManager.GetString("InvalidOfflineModeWaitTimeValue", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidOnlineNoPort.
        /// </summary>
        public static string InvalidOnlineNoPort {
            get {
                return ResourceManager.GetString("InvalidOnlineNoPort", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidOnlinePortAddressUsed.
        /// </summary>
        public static string InvalidOnlinePortAddressUsed {
            get {
                return ResourceManager.GetString("InvalidOnlinePortAddressUsed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidPINConfirmation.
        /// </summary>
        public static string InvalidPINConfirmation {
            get {
                return ResourceManager.GetString("InvalidPINConfirmation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidPINSize.
        /// </summary>
        public static string InvalidPINSize {
            get {
                return ResourceManager.GetString("InvalidPINSize", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidPersonnelCleanupSchedule.
        /// </summary>
        public static string InvalidPersonnelCleanupSchedule {
            get {
                return ResourceManager.GetString("InvalidPersonnelCleanupSchedule", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidPersonnelType.
        /// </summary>
        public static string InvalidPersonnelType {
            get {
                return ResourceManager.GetString("InvalidPersonnelType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidPromptCodeLength.
        /// </summary>
        public static string InvalidPromptCodeLength {
            get {
                return ResourceManager.GetString("InvalidPromptCodeLength", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidPulseDurationValue.
        /// </summary>
        public static string InvalidPulseDurationValue {
            get {
                return ResourceManager.GetString("InvalidPulseDurationValue", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidSameTCPPortAndIPAddress.
        /// </summary>
        public static string InvalidSameTCPPortAndIPAddress {
            get {
                return ResourceManager.GetString("InvalidSameTCPPortAndIPAddress", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidScheduleAbnormal.
        /// </summary>
        public static string InvalidScheduleAbnormal {
            get {
                return ResourceManager.GetString("InvalidScheduleAbnormal", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IsAMessageGroup.
        /// </summary>
        public static string IsAMessageGroup {
            get {
                return ResourceManager.GetString("IsAMessageGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to LORMEZAHandheldMaintenanceModeToolTipText.
        /// </summary>
        public static string LORMEZAHandheldMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("LORMEZAHandheldMaintenanceModeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to LockTamperAlarmDisable.
        /// </summary>
        public static string LockTamperAlarmDisable {
            get {
                return ResourceManager.GetString("LockTamperAlarmDisable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to LockTamperAlarmEnable.
        /// </summary>
        public static string LockTamperAlarmEnable {
            get {
                return ResourceManager.GetString("LockTamperAlarmEnable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to LockTamperAlarmsCauses.
        /// </summary>
        public static string LockTamperAlarmsCauses {
            get {
                return ResourceManager.GetString("LockTamperAlarmsCauses", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to LockUnsecuredAlarmDisable.
        /// </summary>
        public static string LockUnsecuredAlarmDisable {
            get {
                return ResourceManager.GetString("LockUnsecuredAlarmDisable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to LockUnsecuredAlarmEnable.
        /// </summary>
        public static string LockUnsecuredAlarmEnable {
            get {
                return ResourceManager.GetString("LockUnsecuredAlarmEnable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to LockUnsecuredAlarmsCauses.
        /// </summary>
        public static string LockUnsecuredAlarmsCauses {
            get {
                return ResourceManager.GetString("LockUnsecuredAlarmsCauses", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to LogMessageToGuardTour.
        /// </summary>
        public static string LogMessageToGuardTour {
            get {
                return ResourceManager.GetString("LogMessageToGuardTour", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Lost.
        /// </summary>
        public static string Lost {
            get {
                return ResourceManager.GetString("Lost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MACAddressNotUnique.
        /// </summary>
        public static string MACAddressNotUnique {
            get {
                return ResourceManager.GetString("MACAddressNotUnique", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MainBoardSpecialInputBoxTextEdge.
        /// </summary>
        public static string MainBoardSpecialInputBoxTextEdge {
            get {
                return ResourceManager.GetString("MainBoardSpecialInputBoxTextEdge", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MainBoardSpecialInputBoxTexteX.
        /// </summary>
        public static string MainBoardSpecialInputBoxTexteX {
            get {
                return ResourceManager.GetString("MainBoardSpecialInputBoxTexteX", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MainLobby.
        /// </summary>
        public static string MainLobby {
            get {
                return ResourceManager.GetString("MainLobby", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MapsPreserveAspectRatioConfirm.
        /// </summary>
        public static string MapsPreserveAspectRatioConfirm {
            get {
                return ResourceManager.GetString("MapsPreserveAspectRatioConfirm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MapsPreserveAspectRatioNoReturn.
        /// </summary>
        public static string MapsPreserveAspectRatioNoReturn {
            get {
                return ResourceManager.GetString("MapsPreserveAspectRatioNoReturn", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MapsPreserveAspectRatioOneWay.
        /// </summary>
        public static string MapsPreserveAspectRatioOneWay {
            get {
                return ResourceManager.GetString("MapsPreserveAspectRatioOneWay", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MarkLostVerb.
        /// </summary>
        public static string MarkLostVerb {
            get {
                return ResourceManager.GetString("MarkLostVerb", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MarkStolenVerb.
        /// </summary>
        public static string MarkStolenVerb {
            get {
                return ResourceManager.GetString("MarkStolenVerb", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Master.
        /// </summary>
        public static string Master {
            get {
                return ResourceManager.GetString("Master", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MaxCardFormats.
        /// </summary>
        public static string MaxCardFormats {
            get {
                return ResourceManager.GetString("MaxCardFormats", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MaxCardFormatsForApcController.
        /// </summary>
        public static string MaxCardFormatsForApcController {
            get {
                return ResourceManager.GetString("MaxCardFormatsForApcController", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MaxCardsPresentTempCred.
        /// </summary>
        public static string MaxCardsPresentTempCred {
            get {
                return ResourceManager.GetString("MaxCardsPresentTempCred", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MaxCustomClearPerServerReached.
        /// </summary>
        public static string MaxCustomClearPerServerReached {
            get {
                return ResourceManager.GetString("MaxCustomClearPerServerReached", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MaxCustomClearServerReached.
        /// </summary>
        public static string MaxCustomClearServerReached {
            get {
                return ResourceManager.GetString("MaxCustomClearServerReached", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MaxNumberCardsExceeded.
        /// </summary>
        public static string MaxNumberCardsExceeded {
            get {
                return ResourceManager.GetString("MaxNumberCardsExceeded", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MaxNumberOfControllersOnCluster.
        /// </summary>
        public static string MaxNumberOfControllersOnCluster {
            get {
                return ResourceManager.GetString("MaxNumberOfControllersOnCluster", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MaximumOccupancyRestrictionToolTipText.
        /// </summary>
        public static string MaximumOccupancyRestrictionToolTipText {
            get {
                return ResourceManager.GetString("MaximumOccupancyRestrictionToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Member.
        /// </summary>
        public static string Member {
            get {
                return ResourceManager.GetString("Member", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MemberOfGroup.
        /// </summary>
        public static string MemberOfGroup {
            get {
                return ResourceManager.GetString("MemberOfGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MinLORMEZAHandHeldConfig.
        /// </summary>
        public static string MinLORMEZAHandHeldConfig {
            get {
                return ResourceManager.GetString("MinLORMEZAHandHeldConfig", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MiniStar.
        /// </summary>
        public static string MiniStar {
            get {
                return ResourceManager.GetString("MiniStar", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MinimumOccupancyRestrictionToolTipText.
        /// </summary>
        public static string MinimumOccupancyRestrictionToolTipText {
            get {
                return ResourceManager.GetString("MinimumOccupancyRestrictionToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MismatchedClusterIPAddressFamilies.
        /// </summary>
        public static string MismatchedClusterIPAddressFamilies {
            get {
                return ResourceManager.GetString("MismatchedClusterIPAddressFamilies", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MismatchedIPAddressFamilies.
        /// </summary>
        public static string MismatchedIPAddressFamilies {
            get {
                return ResourceManager.GetString("MismatchedIPAddressFamilies", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MissingPort.
        /// </summary>
        public static string MissingPort {
            get {
                return ResourceManager.GetString("MissingPort", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MomentUnlock.
        /// </summary>
        public static string MomentUnlock {
            get {
                return ResourceManager.GetString("MomentUnlock", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MomentaryUnlockError.
        /// </summary>
        public static string MomentaryUnlockError {
            get {
                return ResourceManager.GetString("MomentaryUnlockError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MomentaryUnlockErrorApc.
        /// </summary>
        public static string MomentaryUnlockErrorApc {
            get {
                return ResourceManager.GetString("MomentaryUnlockErrorApc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MultTempCredForPerson.
        /// </summary>
        public static string MultTempCredForPerson {
            get {
                return ResourceManager.GetString("MultTempCredForPerson", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Multiple.
        /// </summary>
        public static string Multiple {
            get {
                return ResourceManager.GetString("Multiple", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MustBe0or1.
        /// </summary>
        public static string MustBe0or1 {
            get {
                return ResourceManager.GetString("MustBe0or1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MustHaveAllActivationExpiration.
        /// </summary>
        public static string MustHaveAllActivationExpiration {
            get {
                return ResourceManager.GetString("MustHaveAllActivationExpiration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MustSelectCluster.
        /// </summary>
        public static string MustSelectCluster {
            get {
                return ResourceManager.GetString("MustSelectCluster", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MustSelectCommPort.
        /// </summary>
        public static string MustSelectCommPort {
            get {
                return ResourceManager.GetString("MustSelectCommPort", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MustSelectDirection.
        /// </summary>
        public static string MustSelectDirection {
            get {
                return ResourceManager.GetString("MustSelectDirection", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NameNotThere.
        /// </summary>
        public static string NameNotThere {
            get {
                return ResourceManager.GetString("NameNotThere", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NamedChildNameFormat.
        /// </summary>
        public static string NamedChildNameFormat {
            get {
                return ResourceManager.GetString("NamedChildNameFormat", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NeedToRestartAdminBeforePublishing.
        /// </summary>
        public static string NeedToRestartAdminBeforePublishing {
            get {
                return ResourceManager.GetString("NeedToRestartAdminBeforePublishing", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NeedValidReader.
        /// </summary>
        public static string NeedValidReader {
            get {
                return ResourceManager.GetString("NeedValidReader", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NetworkError.
        /// </summary>
        public static string NetworkError {
            get {
                return ResourceManager.GetString("NetworkError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NewVerbError.
        /// </summary>
        public static string NewVerbError {
            get {
                return ResourceManager.GetString("NewVerbError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NextReviewDaysToGo.
        /// </summary>
        public static string NextReviewDaysToGo {
            get {
                return ResourceManager.GetString("NextReviewDaysToGo", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NextReviewDaysWillBeginIn.
        /// </summary>
        public static string NextReviewDaysWillBeginIn {
            get {
                return ResourceManager.GetString("NextReviewDaysWillBeginIn", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NextReviewProcessWillBeginTomorrow.
        /// </summary>
        public static string NextReviewProcessWillBeginTomorrow {
            get {
                return ResourceManager.GetString("NextReviewProcessWillBeginTomorrow", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoACMBoardTypeSet.
        /// </summary>
        public static string NoACMBoardTypeSet {
            get {
                return ResourceManager.GetString("NoACMBoardTypeSet", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoBadgeAssCredential.
        /// </summary>
        public static string NoBadgeAssCredential {
            get {
                return ResourceManager.GetString("NoBadgeAssCredential", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoButton.
        /// </summary>
        public static string NoButton {
            get {
                return ResourceManager.GetString("NoButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoCred.
        /// </summary>
        public static string NoCred {
            get {
                return ResourceManager.GetString("NoCred", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoDefaultCACertificate.
        /// </summary>
        public static string NoDefaultCACertificate {
            get {
                return ResourceManager.GetString("NoDefaultCACertificate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoDefaultHostCertificate.
        /// </summary>
        public static string NoDefaultHostCertificate {
            get {
                return ResourceManager.GetString("NoDefaultHostCertificate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoDeviceName.
        /// </summary>
        public static string NoDeviceName {
            get {
                return ResourceManager.GetString("NoDeviceName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoEnableWithoutDisable.
        /// </summary>
        public static string NoEnableWithoutDisable {
            get {
                return ResourceManager.GetString("NoEnableWithoutDisable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoIstarVideoWithEcc.
        /// </summary>
        public static string NoIstarVideoWithEcc {
            get {
                return ResourceManager.GetString("NoIstarVideoWithEcc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoKeyValueCreated.
        /// </summary>
        public static string NoKeyValueCreated {
            get {
                return ResourceManager.GetString("NoKeyValueCreated", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoLogMessageContext.
        /// </summary>
        public static string NoLogMessageContext {
            get {
                return ResourceManager.GetString("NoLogMessageContext", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoObjectName.
        /// </summary>
        public static string NoObjectName {
            get {
                return ResourceManager.GetString("NoObjectName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoPerson.
        /// </summary>
        public static string NoPerson {
            get {
                return ResourceManager.GetString("NoPerson", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoPersonForCred.
        /// </summary>
        public static string NoPersonForCred {
            get {
                return ResourceManager.GetString("NoPersonForCred", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoPrivilege.
        /// </summary>
        public static string NoPrivilege {
            get {
                return ResourceManager.GetString("NoPrivilege", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoReader.
        /// </summary>
        public static string NoReader {
            get {
                return ResourceManager.GetString("NoReader", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoRoomToAddAllSelectedCardFormats.
        /// </summary>
        public static string NoRoomToAddAllSelectedCardFormats {
            get {
                return ResourceManager.GetString("NoRoomToAddAllSelectedCardFormats", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoRoomToAddAllSelectedClearances.
        /// </summary>
        public static string NoRoomToAddAllSelectedClearances {
            get {
                return ResourceManager.GetString("NoRoomToAddAllSelectedClearances", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoSingleInput.
        /// </summary>
        public static string NoSingleInput {
            get {
                return ResourceManager.GetString("NoSingleInput", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoSmartcardCredentialSelected.
        /// </summary>
        public static string NoSmartcardCredentialSelected {
            get {
                return ResourceManager.GetString("NoSmartcardCredentialSelected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoSuchRecord.
        /// </summary>
        public static string NoSuchRecord {
            get {
                return ResourceManager.GetString("NoSuchRecord", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoTempCredForPerson.
        /// </summary>
        public static string NoTempCredForPerson {
            get {
                return ResourceManager.GetString("NoTempCredForPerson", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoUniquePIN.
        /// </summary>
        public static string NoUniquePIN {
            get {
                return ResourceManager.GetString("NoUniquePIN", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoViewDocumentsContext.
        /// </summary>
        public static string NoViewDocumentsContext {
            get {
                return ResourceManager.GetString("NoViewDocumentsContext", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NonHardwareStatus.
        /// </summary>
        public static string NonHardwareStatus {
            get {
                return ResourceManager.GetString("NonHardwareStatus", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoniStarPanelEvent.
        /// </summary>
        public static string NoniStarPanelEvent {
            get {
                return ResourceManager.GetString("NoniStarPanelEvent", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NormalNotAllowed.
        /// </summary>
        public static string NormalNotAllowed {
            get {
                return ResourceManager.GetString("NormalNotAllowed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap NotApplied {
            get {
                object obj = ResourceManager.GetObject("NotApplied", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NotTemporary.
        /// </summary>
        public static string NotTemporary {
            get {
                return ResourceManager.GetString("NotTemporary", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NothingToDelete.
        /// </summary>
        public static string NothingToDelete {
            get {
                return ResourceManager.GetString("NothingToDelete", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NullControllerTypeInDoorLoad.
        /// </summary>
        public static string NullControllerTypeInDoorLoad {
            get {
                return ResourceManager.GetString("NullControllerTypeInDoorLoad", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NullInt64Value.
        /// </summary>
        public static string NullInt64Value {
            get {
                return ResourceManager.GetString("NullInt64Value", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ObjectBatchPrint.
        /// </summary>
        public static string ObjectBatchPrint {
            get {
                return ResourceManager.GetString("ObjectBatchPrint", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ObjectPropertySet.
        /// </summary>
        public static string ObjectPropertySet {
            get {
                return ResourceManager.GetString("ObjectPropertySet", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ObjectPropertySetFailed.
        /// </summary>
        public static string ObjectPropertySetFailed {
            get {
                return ResourceManager.GetString("ObjectPropertySetFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to OccupancyMaxMinLimits.
        /// </summary>
        public static string OccupancyMaxMinLimits {
            get {
                return ResourceManager.GetString("OccupancyMaxMinLimits", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to OccupancyModeCauses.
        /// </summary>
        public static string OccupancyModeCauses {
            get {
                return ResourceManager.GetString("OccupancyModeCauses", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to OccupancyNoPersonnelGroup.
        /// </summary>
        public static string OccupancyNoPersonnelGroup {
            get {
                return ResourceManager.GetString("OccupancyNoPersonnelGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to OccupancyRange.
        /// </summary>
        public static string OccupancyRange {
            get {
                return ResourceManager.GetString("OccupancyRange", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RS485.
        /// </summary>
        public static string RS485 {
            get {
                return ResourceManager.GetString("RS485", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RTE1.
        /// </summary>
        public static string RTE1 {
            get {
                return ResourceManager.GetString("RTE1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RTE2.
        /// </summary>
        public static string RTE2 {
            get {
                return ResourceManager.GetString("RTE2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RTEDisable.
        /// </summary>
        public static string RTEDisable {
            get {
                return ResourceManager.GetString("RTEDisable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RTEEnable.
        /// </summary>
        public static string RTEEnable {
            get {
                return ResourceManager.GetString("RTEEnable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RTEFunctionsCauses.
        /// </summary>
        public static string RTEFunctionsCauses {
            get {
                return ResourceManager.GetString("RTEFunctionsCauses", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RenameClusterGridColumn_Property.
        /// </summary>
        public static string RenameClusterGridColumn_Property {
            get {
                return ResourceManager.GetString("RenameClusterGridColumn_Property", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RenameClusterGridColumn_Source.
        /// </summary>
        public static string RenameClusterGridColumn_Source {
            get {
                return ResourceManager.GetString("RenameClusterGridColumn_Source", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RenameClusterGridColumn_Value.
        /// </summary>
        public static string RenameClusterGridColumn_Value {
            get {
                return ResourceManager.GetString("RenameClusterGridColumn_Value", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Renaming.
        /// </summary>
        public static string Renaming {
            get {
                return ResourceManager.GetString("Renaming", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ReportNonAlarmsTooltip.
        /// </summary>
        public static string ReportNonAlarmsTooltip {
            get {
                return ResourceManager.GetString("ReportNonAlarmsTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RequestAccessDoorActionNoClearance.
        /// </summary>
        public static string RequestAccessDoorActionNoClearance {
            get {
                return ResourceManager.GetString("RequestAccessDoorActionNoClearance", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RequirePinCauses.
        /// </summary>
        public static string RequirePinCauses {
            get {
                return ResourceManager.GetString("RequirePinCauses", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ResetAllIPACM.
        /// </summary>
        public static string ResetAllIPACM {
            get {
                return ResourceManager.GetString("ResetAllIPACM", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ResetDialupPanel.
        /// </summary>
        public static string ResetDialupPanel {
            get {
                return ResourceManager.GetString("ResetDialupPanel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ResetIndividualIPACM.
        /// </summary>
        public static string ResetIndividualIPACM {
            get {
                return ResourceManager.GetString("ResetIndividualIPACM", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ResistorConfigKnown.
        /// </summary>
        public static string ResistorConfigKnown {
            get {
                return ResourceManager.GetString("ResistorConfigKnown", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RespectAllHolidayGroupsOff.
        /// </summary>
        public static string RespectAllHolidayGroupsOff {
            get {
                return ResourceManager.GetString("RespectAllHolidayGroupsOff", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RespectAllHolidayGroupsOn.
        /// </summary>
        public static string RespectAllHolidayGroupsOn {
            get {
                return ResourceManager.GetString("RespectAllHolidayGroupsOn", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ResumeGuardTourVerb.
        /// </summary>
        public static string ResumeGuardTourVerb {
            get {
                return ResourceManager.GetString("ResumeGuardTourVerb", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ReturnNotAssigned.
        /// </summary>
        public static string ReturnNotAssigned {
            get {
                return ResourceManager.GetString("ReturnNotAssigned", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ReturnTempCompleted.
        /// </summary>
        public static string ReturnTempCompleted {
            get {
                return ResourceManager.GetString("ReturnTempCompleted", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ReturnTempCredsTitle.
        /// </summary>
        public static string ReturnTempCredsTitle {
            get {
                return ResourceManager.GetString("ReturnTempCredsTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ReturnTempFailed.
        /// </summary>
        public static string ReturnTempFailed {
            get {
                return ResourceManager.GetString("ReturnTempFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ReturnTempSuccess.
        /// </summary>
        public static string ReturnTempSuccess {
            get {
                return ResourceManager.GetString("ReturnTempSuccess", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ReturnTemporaryVerb.
        /// </summary>
        public static string ReturnTemporaryVerb {
            get {
                return ResourceManager.GetString("ReturnTemporaryVerb", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ReturningTempCred.
        /// </summary>
        public static string ReturningTempCred {
            get {
                return ResourceManager.GetString("ReturningTempCred", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ReviewScheduleCannotBeBlankWithReviewRuleSelected.
        /// </summary>
        public static string ReviewScheduleCannotBeBlankWithReviewRuleSelected {
            get {
                return ResourceManager.GetString("ReviewScheduleCannotBeBlankWithReviewRuleSelected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SaveChangesBeforeCancel.
        /// </summary>
        public static string SaveChangesBeforeCancel {
            get {
                return ResourceManager.GetString("SaveChangesBeforeCancel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SaveFailed.
        /// </summary>
        public static string SaveFailed {
            get {
                return ResourceManager.GetString("SaveFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ScheduleAlways.
        /// </summary>
        public static string ScheduleAlways {
            get {
                return ResourceManager.GetString("ScheduleAlways", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SecondaryController.
        /// </summary>
        public static string SecondaryController {
            get {
                return ResourceManager.GetString("SecondaryController", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SecondaryPCMCIAEthernet.
        /// </summary>
        public static string SecondaryPCMCIAEthernet {
            get {
                return ResourceManager.GetString("SecondaryPCMCIAEthernet", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Secondarycommunicationstatus.
        /// </summary>
        public static string Secondarycommunicationstatus {
            get {
                return ResourceManager.GetString("Secondarycommunicationstatus", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SelectIStarEXControllerTooltip.
        /// </summary>
        public static string SelectIStarEXControllerTooltip {
            get {
                return ResourceManager.GetString("SelectIStarEXControllerTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SelectTemporaryCredential.
        /// </summary>
        public static string SelectTemporaryCredential {
            get {
                return ResourceManager.GetString("SelectTemporaryCredential", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SendingReminder.
        /// </summary>
        public static string SendingReminder {
            get {
                return ResourceManager.GetString("SendingReminder", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SendingReminders.
        /// </summary>
        public static string SendingReminders {
            get {
                return ResourceManager.GetString("SendingReminders", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ServiceRequestGenerateCertificateFailed.
        /// </summary>
        public static string ServiceRequestGenerateCertificateFailed {
            get {
                return ResourceManager.GetString("ServiceRequestGenerateCertificateFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SetCredentialProperties.
        /// </summary>
        public static string SetCredentialProperties {
            get {
                return ResourceManager.GetString("SetCredentialProperties", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SetPropertyTitle.
        /// </summary>
        public static string SetPropertyTitle {
            get {
                return ResourceManager.GetString("SetPropertyTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ShowLockedStateCauses.
        /// </summary>
        public static string ShowLockedStateCauses {
            get {
                return ResourceManager.GetString("ShowLockedStateCauses", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shunt.
        /// </summary>
        public static string Shunt {
            get {
                return ResourceManager.GetString("Shunt", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ShuntFullTimeTooltip.
        /// </summary>
        public static string ShuntFullTimeTooltip {
            get {
                return ResourceManager.GetString("ShuntFullTimeTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Signature.
        /// </summary>
        public static string Signature {
            get {
                return ResourceManager.GetString("Signature", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SinglePanelEvent.
        /// </summary>
        public static string SinglePanelEvent {
            get {
                return ResourceManager.GetString("SinglePanelEvent", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Slot.
        /// </summary>
        public static string Slot {
            get {
                return ResourceManager.GetString("Slot", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SmartCardVerb.
        /// </summary>
        public static string SmartCardVerb {
            get {
                return ResourceManager.GetString("SmartCardVerb", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SmartMelvaNor.
        /// </summary>
        public static string SmartMelvaNor {
            get {
                return ResourceManager.GetString("SmartMelvaNor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SmartMelvaNorDuplicated.
        /// </summary>
        public static string SmartMelvaNorDuplicated {
            get {
                return ResourceManager.GetString("SmartMelvaNorDuplicated", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SmartMelvaNorInvalidAppserver.
        /// </summary>
        public static string SmartMelvaNorInvalidAppserver {
            get {
                return ResourceManager.GetString("SmartMelvaNorInvalidAppserver", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Star.
        /// </summary>
        public static string Star {
            get {
                return ResourceManager.GetString("Star", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to StartGuardTourVerb.
        /// </summary>
        public static string StartGuardTourVerb {
            get {
                return ResourceManager.GetString("StartGuardTourVerb", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Stolen.
        /// </summary>
        public static string Stolen {
            get {
                return ResourceManager.GetString("Stolen", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Stop.
        /// </summary>
        public static string Stop {
            get {
                return ResourceManager.GetString("Stop", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to StopAlreadyInTour.
        /// </summary>
        public static string StopAlreadyInTour {
            get {
                return ResourceManager.GetString("StopAlreadyInTour", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SubnetMask.
        /// </summary>
        public static string SubnetMask {
            get {
                return ResourceManager.GetString("SubnetMask", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SuccessfulReminders.
        /// </summary>
        public static string SuccessfulReminders {
            get {
                return ResourceManager.GetString("SuccessfulReminders", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SupervisedInput1.
        /// </summary>
        public static string SupervisedInput1 {
            get {
                return ResourceManager.GetString("SupervisedInput1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SupervisedInput2.
        /// </summary>
        public static string SupervisedInput2 {
            get {
                return ResourceManager.GetString("SupervisedInput2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SuspendGuardTourVerb.
        /// </summary>
        public static string SuspendGuardTourVerb {
            get {
                return ResourceManager.GetString("SuspendGuardTourVerb", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SwipeAndShowAdmitAllDoors.
        /// </summary>
        public static string SwipeAndShowAdmitAllDoors {
            get {
                return ResourceManager.GetString("SwipeAndShowAdmitAllDoors", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SwipeAndShowAdmitRejectAllDoors.
        /// </summary>
        public static string SwipeAndShowAdmitRejectAllDoors {
            get {
                return ResourceManager.GetString("SwipeAndShowAdmitRejectAllDoors", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SwipeAndShowDoorHolderFormatStringAdmit.
        /// </summary>
        public static string SwipeAndShowDoorHolderFormatStringAdmit {
            get {
                return ResourceManager.GetString("SwipeAndShowDoorHolderFormatStringAdmit", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SwipeAndShowDoorHolderFormatStringAdmitElevator.
        /// </summary>
        public static string SwipeAndShowDoorHolderFormatStringAdmitElevator {
            get {
                return ResourceManager.GetString("SwipeAndShowDoorHolderFormatStringAdmitElevator", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SwipeAndShowDoorHolderFormatStringBoth.
        /// </summary>
        public static string SwipeAndShowDoorHolderFormatStringBoth {
            get {
                return ResourceManager.GetString("SwipeAndShowDoorHolderFormatStringBoth", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SwipeAndShowDoorHolderFormatStringBothElevator.
        /// </summary>
        public static string SwipeAndShowDoorHolderFormatStringBothElevator {
            get {
                return ResourceManager.GetString("SwipeAndShowDoorHolderFormatStringBothElevator", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SwipeAndShowDoorHolderFormatStringReject.
        /// </summary>
        public static string SwipeAndShowDoorHolderFormatStringReject {
            get {
                return ResourceManager.GetString("SwipeAndShowDoorHolderFormatStringReject", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SwipeAndShowDoorHolderFormatStringRejectElevator.
        /// </summary>
        public static string SwipeAndShowDoorHolderFormatStringRejectElevator {
            get {
                return ResourceManager.GetString("SwipeAndShowDoorHolderFormatStringRejectElevator", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SwipeAndShowObjectEmptyCaption.
        /// </summary>
        public static string SwipeAndShowObjectEmptyCaption {
            get {
                return ResourceManager.GetString("SwipeAndShowObjectEmptyCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SwipeAndShowObjectEmptyText.
        /// </summary>
        public static string SwipeAndShowObjectEmptyText {
            get {
                return ResourceManager.GetString("SwipeAndShowObjectEmptyText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SwipeAndShowPause.
        /// </summary>
        public static string SwipeAndShowPause {
            get {
                return ResourceManager.GetString("SwipeAndShowPause", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SwipeAndShowPauseResume.
        /// </summary>
        public static string SwipeAndShowPauseResume {
            get {
                return ResourceManager.GetString("SwipeAndShowPauseResume", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SwipeAndShowRejectAllDoors.
        /// </summary>
        public static string SwipeAndShowRejectAllDoors {
            get {
                return ResourceManager.GetString("SwipeAndShowRejectAllDoors", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SwipeAndShowToolTip.
        /// </summary>
        public static string SwipeAndShowToolTip {
            get {
                return ResourceManager.GetString("SwipeAndShowToolTip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SwipeAndShowWarning.
        /// </summary>
        public static string SwipeAndShowWarning {
            get {
                return ResourceManager.GetString("SwipeAndShowWarning", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SwipeAndShow_EditorHeaderInnitialized.
        /// </summary>
        public static string SwipeAndShow_EditorHeaderInnitialized {
            get {
                return ResourceManager.GetString("SwipeAndShow_EditorHeaderInnitialized", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SwipeAndShow_EditorHeaderPaused.
        /// </summary>
        public static string SwipeAndShow_EditorHeaderPaused {
            get {
                return ResourceManager.GetString("SwipeAndShow_EditorHeaderPaused", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SwipeAndShow_EditorHeaderResumed.
        /// </summary>
        public static string SwipeAndShow_EditorHeaderResumed {
            get {
                return ResourceManager.GetString("SwipeAndShow_EditorHeaderResumed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SwipeShowDisplayName.
        /// </summary>
        public static string SwipeShowDisplayName {
            get {
                return ResourceManager.GetString("SwipeShowDisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SwitchAddr1.
        /// </summary>
        public static string SwitchAddr1 {
            get {
                return ResourceManager.GetString("SwitchAddr1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SwitchAddr3_8.
        /// </summary>
        public static string SwitchAddr3_8 {
            get {
                return ResourceManager.GetString("SwitchAddr3_8", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SwitchAddr4.
        /// </summary>
        public static string SwitchAddr4 {
            get {
                return ResourceManager.GetString("SwitchAddr4", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SwitchAddr5.
        /// </summary>
        public static string SwitchAddr5 {
            get {
                return ResourceManager.GetString("SwitchAddr5", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SysVarSchedulesRespectAllHolidayGroupsInPartition.
        /// </summary>
        public static string SysVarSchedulesRespectAllHolidayGroupsInPartition {
            get {
                return ResourceManager.GetString("SysVarSchedulesRespectAllHolidayGroupsInPartition", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon SystemVariableIcon {
            get {
                object obj = ResourceManager.GetObject("SystemVariableIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to TabItemControllers.
        /// </summary>
        public static string TabItemControllers {
            get {
                return ResourceManager.GetString("TabItemControllers", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to TabItemDoors.
        /// </summary>
        public static string TabItemDoors {
            get {
                return ResourceManager.GetString("TabItemDoors", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to TabItemOutputs.
        /// </summary>
        public static string TabItemOutputs {
            get {
                return ResourceManager.GetString("TabItemOutputs", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to TabItemReaders.
        /// </summary>
        public static string TabItemReaders {
            get {
                return ResourceManager.GetString("TabItemReaders", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to TabItemTriggers.
        /// </summary>
        public static string TabItemTriggers {
            get {
                return ResourceManager.GetString("TabItemTriggers", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tamper.
        /// </summary>
        public static string Tamper {
            get {
                return ResourceManager.GetString("Tamper", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to TempCredReturned.
        /// </summary>
        public static string TempCredReturned {
            get {
                return ResourceManager.GetString("TempCredReturned", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to TempCredentialWarning.
        /// </summary>
        public static string TempCredentialWarning {
            get {
                return ResourceManager.GetString("TempCredentialWarning", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon clearancesAdd {
            get {
                object obj = ResourceManager.GetObject("clearancesAdd", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon clearancesRemove {
            get {
                object obj = ResourceManager.GetObject("clearancesRemove", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap commportCommfail {
            get {
                object obj = ResourceManager.GetObject("commportCommfail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap commportDisabled {
            get {
                object obj = ResourceManager.GetObject("commportDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap commportOnline {
            get {
                object obj = ResourceManager.GetObject("commportOnline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap commportUnknown {
            get {
                object obj = ResourceManager.GetObject("commportUnknown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap elevatorButtonsControlledAccess {
            get {
                object obj = ResourceManager.GetObject("elevatorButtonsControlledAccess", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap elevatorButtonsOffline {
            get {
                object obj = ResourceManager.GetObject("elevatorButtonsOffline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap elevatorButtonsUncontrolledAccess {
            get {
                object obj = ResourceManager.GetObject("elevatorButtonsUncontrolledAccess", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap elevatorCommFail {
            get {
                object obj = ResourceManager.GetObject("elevatorCommFail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap elevatorError {
            get {
                object obj = ResourceManager.GetObject("elevatorError", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap elevatorNormal {
            get {
                object obj = ResourceManager.GetObject("elevatorNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap elevatorOffline {
            get {
                object obj = ResourceManager.GetObject("elevatorOffline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap inputActive {
            get {
                object obj = ResourceManager.GetObject("inputActive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap inputArmed1 {
            get {
                object obj = ResourceManager.GetObject("inputArmed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap inputDisarmed1 {
            get {
                object obj = ResourceManager.GetObject("inputDisarmed1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap inputHardwareFault {
            get {
                object obj = ResourceManager.GetObject("inputHardwareFault", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap inputOffline1 {
            get {
                object obj = ResourceManager.GetObject("inputOffline1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap inputSupervisionError1 {
            get {
                object obj = ResourceManager.GetObject("inputSupervisionError1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap inputUnknown {
            get {
                object obj = ResourceManager.GetObject("inputUnknown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap inputUpdateDisabled1 {
            get {
                object obj = ResourceManager.GetObject("inputUpdateDisabled1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CHUIDNotDuplicate.
        /// </summary>
        public static string CHUIDNotDuplicate {
            get {
                return ResourceManager.GetString("CHUIDNotDuplicate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CHUIDNotDuplicatePINOnly.
        /// </summary>
        public static string CHUIDNotDuplicatePINOnly {
            get {
                return ResourceManager.GetString("CHUIDNotDuplicatePINOnly", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CHUIDNotDuplicatePINOnlyPartition.
        /// </summary>
        public static string CHUIDNotDuplicatePINOnlyPartition {
            get {
                return ResourceManager.GetString("CHUIDNotDuplicatePINOnlyPartition", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CHUIDNotDuplicatePartition.
        /// </summary>
        public static string CHUIDNotDuplicatePartition {
            get {
                return ResourceManager.GetString("CHUIDNotDuplicatePartition", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CHUIDValidate {
            get {
                object obj = ResourceManager.GetObject("CHUIDValidate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CHUIDValidationCompletedWithoutErrors.
        /// </summary>
        public static string CHUIDValidationCompletedWithoutErrors {
            get {
                return ResourceManager.GetString("CHUIDValidationCompletedWithoutErrors", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ChuidFormatRequired.
        /// </summary>
        public static string ChuidFormatRequired {
            get {
                return ResourceManager.GetString("ChuidFormatRequired", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Confirm.
        /// </summary>
        public static string Confirm {
            get {
                return ResourceManager.GetString("Confirm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DataLengthPositive.
        /// </summary>
        public static string DataLengthPositive {
            get {
                return ResourceManager.GetString("DataLengthPositive", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DefaultEncryptionModeNotAllowed.
        /// </summary>
        public static string DefaultEncryptionModeNotAllowed {
            get {
                return ResourceManager.GetString("DefaultEncryptionModeNotAllowed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DisableKeypadCommand.
        /// </summary>
        public static string DisableKeypadCommand {
            get {
                return ResourceManager.GetString("DisableKeypadCommand", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DisablePin.
        /// </summary>
        public static string DisablePin {
            get {
                return ResourceManager.GetString("DisablePin", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DisarmingDelayToolTipText.
        /// </summary>
        public static string DisarmingDelayToolTipText {
            get {
                return ResourceManager.GetString("DisarmingDelayToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DisplayPersonnelExecutor.
        /// </summary>
        public static string DisplayPersonnelExecutor {
            get {
                return ResourceManager.GetString("DisplayPersonnelExecutor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorDataInvalidArea.
        /// </summary>
        public static string DoorDataInvalidArea {
            get {
                return ResourceManager.GetString("DoorDataInvalidArea", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorMaintenanceModeToolTipText.
        /// </summary>
        public static string DoorMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("DoorMaintenanceModeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorPair.
        /// </summary>
        public static string DoorPair {
            get {
                return ResourceManager.GetString("DoorPair", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Down {
            get {
                object obj = ResourceManager.GetObject("Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DuplicateCHUID.
        /// </summary>
        public static string DuplicateCHUID {
            get {
                return ResourceManager.GetString("DuplicateCHUID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DuplicateIPAddressUltraIPACMBoard.
        /// </summary>
        public static string DuplicateIPAddressUltraIPACMBoard {
            get {
                return ResourceManager.GetString("DuplicateIPAddressUltraIPACMBoard", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DuplicateMACAddressUltraIPACMBoard.
        /// </summary>
        public static string DuplicateMACAddressUltraIPACMBoard {
            get {
                return ResourceManager.GetString("DuplicateMACAddressUltraIPACMBoard", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DuplicatePINOnly.
        /// </summary>
        public static string DuplicatePINOnly {
            get {
                return ResourceManager.GetString("DuplicatePINOnly", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EccWarning.
        /// </summary>
        public static string EccWarning {
            get {
                return ResourceManager.GetString("EccWarning", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EditPersonnelWithCHUID.
        /// </summary>
        public static string EditPersonnelWithCHUID {
            get {
                return ResourceManager.GetString("EditPersonnelWithCHUID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ElevatorTriplet.
        /// </summary>
        public static string ElevatorTriplet {
            get {
                return ResourceManager.GetString("ElevatorTriplet", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EmptyCardFormatNotAllowed.
        /// </summary>
        public static string EmptyCardFormatNotAllowed {
            get {
                return ResourceManager.GetString("EmptyCardFormatNotAllowed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EmptyGroup.
        /// </summary>
        public static string EmptyGroup {
            get {
                return ResourceManager.GetString("EmptyGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EmptySmartMelvaNorNotAllowed.
        /// </summary>
        public static string EmptySmartMelvaNorNotAllowed {
            get {
                return ResourceManager.GetString("EmptySmartMelvaNorNotAllowed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EnableKeypadCommand.
        /// </summary>
        public static string EnableKeypadCommand {
            get {
                return ResourceManager.GetString("EnableKeypadCommand", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EnablePin.
        /// </summary>
        public static string EnablePin {
            get {
                return ResourceManager.GetString("EnablePin", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EncodingValueUnknown.
        /// </summary>
        public static string EncodingValueUnknown {
            get {
                return ResourceManager.GetString("EncodingValueUnknown", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EncryptionChangeWarningCaption.
        /// </summary>
        public static string EncryptionChangeWarningCaption {
            get {
                return ResourceManager.GetString("EncryptionChangeWarningCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EncryptionMethodChangeWarning.
        /// </summary>
        public static string EncryptionMethodChangeWarning {
            get {
                return ResourceManager.GetString("EncryptionMethodChangeWarning", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ErrorRemovingCardFormats.
        /// </summary>
        public static string ErrorRemovingCardFormats {
            get {
                return ResourceManager.GetString("ErrorRemovingCardFormats", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EvenMaskCharacter.
        /// </summary>
        public static string EvenMaskCharacter {
            get {
                return ResourceManager.GetString("EvenMaskCharacter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ExpireOnTooltip.
        /// </summary>
        public static string ExpireOnTooltip {
            get {
                return ResourceManager.GetString("ExpireOnTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ExportPortraitsTitle.
        /// </summary>
        public static string ExportPortraitsTitle {
            get {
                return ResourceManager.GetString("ExportPortraitsTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FIPS_DISCLAIMER.
        /// </summary>
        public static string FIPS_DISCLAIMER {
            get {
                return ResourceManager.GetString("FIPS_DISCLAIMER", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FieldLengthZero.
        /// </summary>
        public static string FieldLengthZero {
            get {
                return ResourceManager.GetString("FieldLengthZero", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FieldTooLong.
        /// </summary>
        public static string FieldTooLong {
            get {
                return ResourceManager.GetString("FieldTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FieldTooLong2.
        /// </summary>
        public static string FieldTooLong2 {
            get {
                return ResourceManager.GetString("FieldTooLong2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to GroupBoxOutputsLabel.
        /// </summary>
        public static string GroupBoxOutputsLabel {
            get {
                return ResourceManager.GetString("GroupBoxOutputsLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to GuardRequired.
        /// </summary>
        public static string GuardRequired {
            get {
                return ResourceManager.GetString("GuardRequired", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HighAssuranceOperationModeCauseList.
        /// </summary>
        public static string HighAssuranceOperationModeCauseList {
            get {
                return ResourceManager.GetString("HighAssuranceOperationModeCauseList", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HmacPosition.
        /// </summary>
        public static string HmacPosition {
            get {
                return ResourceManager.GetString("HmacPosition", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HostCertificateCreationFailed.
        /// </summary>
        public static string HostCertificateCreationFailed {
            get {
                return ResourceManager.GetString("HostCertificateCreationFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HostCertificateGenerationFailed.
        /// </summary>
        public static string HostCertificateGenerationFailed {
            get {
                return ResourceManager.GetString("HostCertificateGenerationFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HostEventNoSchedule.
        /// </summary>
        public static string HostEventNoSchedule {
            get {
                return ResourceManager.GetString("HostEventNoSchedule", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HostEventNotAllowed.
        /// </summary>
        public static string HostEventNotAllowed {
            get {
                return ResourceManager.GetString("HostEventNotAllowed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HostsToBeNotifiedMustHaveEmailAddress.
        /// </summary>
        public static string HostsToBeNotifiedMustHaveEmailAddress {
            get {
                return ResourceManager.GetString("HostsToBeNotifiedMustHaveEmailAddress", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IPACMConversionAncestorMustBeDisabled.
        /// </summary>
        public static string IPACMConversionAncestorMustBeDisabled {
            get {
                return ResourceManager.GetString("IPACMConversionAncestorMustBeDisabled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IPACMConversionEnterMACAddress.
        /// </summary>
        public static string IPACMConversionEnterMACAddress {
            get {
                return ResourceManager.GetString("IPACMConversionEnterMACAddress", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IPACMConversionFailed.
        /// </summary>
        public static string IPACMConversionFailed {
            get {
                return ResourceManager.GetString("IPACMConversionFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IPACMConversionFailedUnableToCreateBoard.
        /// </summary>
        public static string IPACMConversionFailedUnableToCreateBoard {
            get {
                return ResourceManager.GetString("IPACMConversionFailedUnableToCreateBoard", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IPACMConversionMACAddress.
        /// </summary>
        public static string IPACMConversionMACAddress {
            get {
                return ResourceManager.GetString("IPACMConversionMACAddress", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IPACMConversionPrompt.
        /// </summary>
        public static string IPACMConversionPrompt {
            get {
                return ResourceManager.GetString("IPACMConversionPrompt", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IPACMConversionSucceeded.
        /// </summary>
        public static string IPACMConversionSucceeded {
            get {
                return ResourceManager.GetString("IPACMConversionSucceeded", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IPACMConversionSuccess.
        /// </summary>
        public static string IPACMConversionSuccess {
            get {
                return ResourceManager.GetString("IPACMConversionSuccess", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IPACMConversionUnableToValidateUpdate.
        /// </summary>
        public static string IPACMConversionUnableToValidateUpdate {
            get {
                return ResourceManager.GetString("IPACMConversionUnableToValidateUpdate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IPACMRJ45Options.
        /// </summary>
        public static string IPACMRJ45Options {
            get {
                return ResourceManager.GetString("IPACMRJ45Options", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IPACMUpgradeOptions.
        /// </summary>
        public static string IPACMUpgradeOptions {
            get {
                return ResourceManager.GetString("IPACMUpgradeOptions", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IntrusionMaintenanceModeToolTipText.
        /// </summary>
        public static string IntrusionMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("IntrusionMaintenanceModeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidAccessType.
        /// </summary>
        public static string InvalidAccessType {
            get {
                return ResourceManager.GetString("InvalidAccessType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidDisarmDelayValue.
        /// </summary>
        public static string InvalidDisarmDelayValue {
            get {
                return ResourceManager.GetString("InvalidDisarmDelayValue", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidExpirationDate.
        /// </summary>
        public static string InvalidExpirationDate {
            get {
                return ResourceManager.GetString("InvalidExpirationDate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidMACAddressUltraIPACMBoard.
        /// </summary>
        public static string InvalidMACAddressUltraIPACMBoard {
            get {
                return ResourceManager.GetString("InvalidMACAddressUltraIPACMBoard", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to LockPowerStatusIPACM1.
        /// </summary>
        public static string LockPowerStatusIPACM1 {
            get {
                return ResourceManager.GetString("LockPowerStatusIPACM1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to LockPowerStatusIPACM2.
        /// </summary>
        public static string LockPowerStatusIPACM2 {
            get {
                return ResourceManager.GetString("LockPowerStatusIPACM2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to LostStolenCards.
        /// </summary>
        public static string LostStolenCards {
            get {
                return ResourceManager.GetString("LostStolenCards", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MarkTemporaryVerb.
        /// </summary>
        public static string MarkTemporaryVerb {
            get {
                return ResourceManager.GetString("MarkTemporaryVerb", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MustHave1VisitSiteForNonTemplateCheckinSite.
        /// </summary>
        public static string MustHave1VisitSiteForNonTemplateCheckinSite {
            get {
                return ResourceManager.GetString("MustHave1VisitSiteForNonTemplateCheckinSite", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NameAndPartition.
        /// </summary>
        public static string NameAndPartition {
            get {
                return ResourceManager.GetString("NameAndPartition", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NeedSameSchedule.
        /// </summary>
        public static string NeedSameSchedule {
            get {
                return ResourceManager.GetString("NeedSameSchedule", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NextReviewDatePastEndOfSchedule.
        /// </summary>
        public static string NextReviewDatePastEndOfSchedule {
            get {
                return ResourceManager.GetString("NextReviewDatePastEndOfSchedule", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NextReviewDateToolTip.
        /// </summary>
        public static string NextReviewDateToolTip {
            get {
                return ResourceManager.GetString("NextReviewDateToolTip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NextScheduledDateToolTip.
        /// </summary>
        public static string NextScheduledDateToolTip {
            get {
                return ResourceManager.GetString("NextScheduledDateToolTip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoAccessToCHUIDFormat.
        /// </summary>
        public static string NoAccessToCHUIDFormat {
            get {
                return ResourceManager.GetString("NoAccessToCHUIDFormat", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoNextReviewDateForSchedule.
        /// </summary>
        public static string NoNextReviewDateForSchedule {
            get {
                return ResourceManager.GetString("NoNextReviewDateForSchedule", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NothingToDeleteReader.
        /// </summary>
        public static string NothingToDeleteReader {
            get {
                return ResourceManager.GetString("NothingToDeleteReader", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to OddMaskCharacter.
        /// </summary>
        public static string OddMaskCharacter {
            get {
                return ResourceManager.GetString("OddMaskCharacter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RJ45Warning.
        /// </summary>
        public static string RJ45Warning {
            get {
                return ResourceManager.GetString("RJ45Warning", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ReviewerRuleToolTip.
        /// </summary>
        public static string ReviewerRuleToolTip {
            get {
                return ResourceManager.GetString("ReviewerRuleToolTip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RowCantBeDeleted.
        /// </summary>
        public static string RowCantBeDeleted {
            get {
                return ResourceManager.GetString("RowCantBeDeleted", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Save {
            get {
                object obj = ResourceManager.GetObject("Save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ScheduleRequired.
        /// </summary>
        public static string ScheduleRequired {
            get {
                return ResourceManager.GetString("ScheduleRequired", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SelectedReviewersToolTip.
        /// </summary>
        public static string SelectedReviewersToolTip {
            get {
                return ResourceManager.GetString("SelectedReviewersToolTip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ServerException.
        /// </summary>
        public static string ServerException {
            get {
                return ResourceManager.GetString("ServerException", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SetHighAssuranceOperationModeElevatedSecure.
        /// </summary>
        public static string SetHighAssuranceOperationModeElevatedSecure {
            get {
                return ResourceManager.GetString("SetHighAssuranceOperationModeElevatedSecure", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SetHighAssuranceOperationModeNormal.
        /// </summary>
        public static string SetHighAssuranceOperationModeNormal {
            get {
                return ResourceManager.GetString("SetHighAssuranceOperationModeNormal", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ShowClearanceFilterCause.
        /// </summary>
        public static string ShowClearanceFilterCause {
            get {
                return ResourceManager.GetString("ShowClearanceFilterCause", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ShowClearanceFilterCauseList.
        /// </summary>
        public static string ShowClearanceFilterCauseList {
            get {
                return ResourceManager.GetString("ShowClearanceFilterCauseList", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SingleIstarVideoMax.
        /// </summary>
        public static string SingleIstarVideoMax {
            get {
                return ResourceManager.GetString("SingleIstarVideoMax", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to StartPositionMag.
        /// </summary>
        public static string StartPositionMag {
            get {
                return ResourceManager.GetString("StartPositionMag", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to StartPositionWiegand.
        /// </summary>
        public static string StartPositionWiegand {
            get {
                return ResourceManager.GetString("StartPositionWiegand", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Success.
        /// </summary>
        public static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SwipeShowObjectInvalid.
        /// </summary>
        public static string SwipeShowObjectInvalid {
            get {
                return ResourceManager.GetString("SwipeShowObjectInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SwipeShowObjectInvalidTitle.
        /// </summary>
        public static string SwipeShowObjectInvalidTitle {
            get {
                return ResourceManager.GetString("SwipeShowObjectInvalidTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap doorForced1 {
            get {
                object obj = ResourceManager.GetObject("doorForced1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap doorHeldOpen {
            get {
                object obj = ResourceManager.GetObject("doorHeldOpen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap doorLocked1 {
            get {
                object obj = ResourceManager.GetObject("doorLocked1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap doorNoAccess {
            get {
                object obj = ResourceManager.GetObject("doorNoAccess", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap doorOffline1 {
            get {
                object obj = ResourceManager.GetObject("doorOffline1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap doorUnlockMomentary {
            get {
                object obj = ResourceManager.GetObject("doorUnlockMomentary", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap doorUnlocked1 {
            get {
                object obj = ResourceManager.GetObject("doorUnlocked1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap next {
            get {
                object obj = ResourceManager.GetObject("next", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap nextHot {
            get {
                object obj = ResourceManager.GetObject("nextHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

            /// <summary>
        ///   Looks up a localized string similar to CHUIDFormatNotUsedBySmartID.
        /// </summary>
        public static string CHUIDFormatNotUsedBySmartID {
            get {
                return ResourceManager.GetString("CHUIDFormatNotUsedBySmartID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CHUIDFormatUsedBySmartID.
        /// </summary>
        public static string CHUIDFormatUsedBySmartID {
            get {
                return ResourceManager.GetString("CHUIDFormatUsedBySmartID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ClusterAPBFailureLocalToolTip.
        /// </summary>
        public static string ClusterAPBFailureLocalToolTip {
            get {
                return ResourceManager.GetString("ClusterAPBFailureLocalToolTip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ClusterAPBFailureNoAccessToolTip.
        /// </summary>
        public static string ClusterAPBFailureNoAccessToolTip {
            get {
                return ResourceManager.GetString("ClusterAPBFailureNoAccessToolTip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DoorText.
        /// </summary>
        public static string DoorText {
            get {
                return ResourceManager.GetString("DoorText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ErrorSavingDoorLock.
        /// </summary>
        public static string ErrorSavingDoorLock {
            get {
                return ResourceManager.GetString("ErrorSavingDoorLock", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ErrorSavingDoorSwitch.
        /// </summary>
        public static string ErrorSavingDoorSwitch {
            get {
                return ResourceManager.GetString("ErrorSavingDoorSwitch", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ErrorSavingExitReader.
        /// </summary>
        public static string ErrorSavingExitReader {
            get {
                return ResourceManager.GetString("ErrorSavingExitReader", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ErrorSavingRTE.
        /// </summary>
        public static string ErrorSavingRTE {
            get {
                return ResourceManager.GetString("ErrorSavingRTE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ErrorSavingReader.
        /// </summary>
        public static string ErrorSavingReader {
            get {
                return ResourceManager.GetString("ErrorSavingReader", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FindAllPreviousPersonnel.
        /// </summary>
        public static string FindAllPreviousPersonnel {
            get {
                return ResourceManager.GetString("FindAllPreviousPersonnel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to FindTopPreviousPersonnel.
        /// </summary>
        public static string FindTopPreviousPersonnel {
            get {
                return ResourceManager.GetString("FindTopPreviousPersonnel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidActivationDate.
        /// </summary>
        public static string InvalidActivationDate {
            get {
                return ResourceManager.GetString("InvalidActivationDate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidAperioReaderDeviceID.
        /// </summary>
        public static string InvalidAperioReaderDeviceID {
            get {
                return ResourceManager.GetString("InvalidAperioReaderDeviceID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidInt32Value.
        /// </summary>
        public static string InvalidInt32Value {
            get {
                return ResourceManager.GetString("InvalidInt32Value", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidSecondaryControllerEdge.
        /// </summary>
        public static string InvalidSecondaryControllerEdge {
            get {
                return ResourceManager.GetString("InvalidSecondaryControllerEdge", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidSecondaryControllerPro.
        /// </summary>
        public static string InvalidSecondaryControllerPro {
            get {
                return ResourceManager.GetString("InvalidSecondaryControllerPro", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InvalidTimeWithRange.
        /// </summary>
        public static string InvalidTimeWithRange {
            get {
                return ResourceManager.GetString("InvalidTimeWithRange", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MomentaryFastFlash.
        /// </summary>
        public static string MomentaryFastFlash {
            get {
                return ResourceManager.GetString("MomentaryFastFlash", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MomentarySlowFlash.
        /// </summary>
        public static string MomentarySlowFlash {
            get {
                return ResourceManager.GetString("MomentarySlowFlash", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoArmInputSelected.
        /// </summary>
        public static string NoArmInputSelected {
            get {
                return ResourceManager.GetString("NoArmInputSelected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoArmPersonnelGroupSelected.
        /// </summary>
        public static string NoArmPersonnelGroupSelected {
            get {
                return ResourceManager.GetString("NoArmPersonnelGroupSelected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoDisarmInputSelected.
        /// </summary>
        public static string NoDisarmInputSelected {
            get {
                return ResourceManager.GetString("NoDisarmInputSelected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NoDisarmPersonnelGroupSelected.
        /// </summary>
        public static string NoDisarmPersonnelGroupSelected {
            get {
                return ResourceManager.GetString("NoDisarmPersonnelGroupSelected", resourceCulture);
            }
        }
    }
}
