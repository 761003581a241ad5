namespace LanneDex.NextGen.Common.SecurityObjectDefinitions.Properties {
    internal partial class Resources {
        
        internal static string DoorMomentaryUnlockStatusToolTipText {
            get {
                return ResourceManager.GetString("DoorMomentaryUnlockStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorNameHelpKeyword {
            get {
                return ResourceManager.GetString("DoorNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorNameHelpText {
            get {
                return ResourceManager.GetString("DoorNameHelpText", resourceCulture);
            }
        }
        
        internal static string DoorNameToolTipText {
            get {
                return ResourceManager.GetString("DoorNameToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorOpenGraceTimeHelpKeyword {
            get {
                return ResourceManager.GetString("DoorOpenGraceTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorOpenGraceTimeHelpText {
            get {
                return ResourceManager.GetString("DoorOpenGraceTimeHelpText", resourceCulture);
            }
        }
        
        internal static string DoorOpenGraceTimeToolTipText {
            get {
                return ResourceManager.GetString("DoorOpenGraceTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorOpenStatus_Closed {
            get {
                return ResourceManager.GetString("DoorOpenStatus_Closed", resourceCulture);
            }
        }
        
        internal static string DoorOpenStatus_Open {
            get {
                return ResourceManager.GetString("DoorOpenStatus_Open", resourceCulture);
            }
        }
        
        internal static string DoorOpenStatus_Unknown {
            get {
                return ResourceManager.GetString("DoorOpenStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string DoorOpenStatusHelpKeyword {
            get {
                return ResourceManager.GetString("DoorOpenStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorOpenStatusHelpText {
            get {
                return ResourceManager.GetString("DoorOpenStatusHelpText", resourceCulture);
            }
        }
        
        internal static string DoorOpenStatusToolTipText {
            get {
                return ResourceManager.GetString("DoorOpenStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorOutDirectionalLinkTimeHelpKeyword {
            get {
                return ResourceManager.GetString("DoorOutDirectionalLinkTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorOutDirectionalLinkTimeHelpText {
            get {
                return ResourceManager.GetString("DoorOutDirectionalLinkTimeHelpText", resourceCulture);
            }
        }
        
        internal static string DoorOutDirectionalLinkTimeToolTipText {
            get {
                return ResourceManager.GetString("DoorOutDirectionalLinkTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorParentNameMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("DoorParentNameMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string DoorRelockAfterOpenHelpKeyword {
            get {
                return ResourceManager.GetString("DoorRelockAfterOpenHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorRelockAfterOpenHelpText {
            get {
                return ResourceManager.GetString("DoorRelockAfterOpenHelpText", resourceCulture);
            }
        }
        
        internal static string DoorRelockAfterOpenToolTipText {
            get {
                return ResourceManager.GetString("DoorRelockAfterOpenToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorRelockExpirationHelpKeyword {
            get {
                return ResourceManager.GetString("DoorRelockExpirationHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorRelockExpirationHelpText {
            get {
                return ResourceManager.GetString("DoorRelockExpirationHelpText", resourceCulture);
            }
        }
        
        internal static string DoorRelockExpirationToolTipText {
            get {
                return ResourceManager.GetString("DoorRelockExpirationToolTipText", resourceCulture);
            }
        }
        
        internal static string Doors {
            get {
                return ResourceManager.GetString("Doors", resourceCulture);
            }
        }
        
        internal static string DoorShuntCancelDisableHelpKeyword {
            get {
                return ResourceManager.GetString("DoorShuntCancelDisableHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorShuntCancelDisableHelpText {
            get {
                return ResourceManager.GetString("DoorShuntCancelDisableHelpText", resourceCulture);
            }
        }
        
        internal static string DoorShuntCancelDisableToolTipText {
            get {
                return ResourceManager.GetString("DoorShuntCancelDisableToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorShuntDSMOnRTEHelpKeyword {
            get {
                return ResourceManager.GetString("DoorShuntDSMOnRTEHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorShuntDSMOnRTEHelpText {
            get {
                return ResourceManager.GetString("DoorShuntDSMOnRTEHelpText", resourceCulture);
            }
        }
        
        internal static string DoorShuntDSMOnRTEToolTipText {
            get {
                return ResourceManager.GetString("DoorShuntDSMOnRTEToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorShuntExpRelayDateTimeHelpKeyword {
            get {
                return ResourceManager.GetString("DoorShuntExpRelayDateTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorShuntExpRelayDateTimeHelpText {
            get {
                return ResourceManager.GetString("DoorShuntExpRelayDateTimeHelpText", resourceCulture);
            }
        }
        
        internal static string DoorShuntExpRelayDateTimeToolTipText {
            get {
                return ResourceManager.GetString("DoorShuntExpRelayDateTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorShuntExpRelayTimeHelpKeyword {
            get {
                return ResourceManager.GetString("DoorShuntExpRelayTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorShuntExpRelayTimeHelpText {
            get {
                return ResourceManager.GetString("DoorShuntExpRelayTimeHelpText", resourceCulture);
            }
        }
        
        internal static string DoorShuntExpRelayTimeToolTipText {
            get {
                return ResourceManager.GetString("DoorShuntExpRelayTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorShuntTimeHelpKeyword {
            get {
                return ResourceManager.GetString("DoorShuntTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorShuntTimeHelpText {
            get {
                return ResourceManager.GetString("DoorShuntTimeHelpText", resourceCulture);
            }
        }
        
        internal static string DoorShuntTimeToolTipText {
            get {
                return ResourceManager.GetString("DoorShuntTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorSlotIndexHelpKeyword {
            get {
                return ResourceManager.GetString("DoorSlotIndexHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorSlotIndexHelpText {
            get {
                return ResourceManager.GetString("DoorSlotIndexHelpText", resourceCulture);
            }
        }
        
        internal static string DoorSlotIndexToolTipText {
            get {
                return ResourceManager.GetString("DoorSlotIndexToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorSwitch {
            get {
                return ResourceManager.GetString("DoorSwitch", resourceCulture);
            }
        }
        
        internal static string DoorSwitch1 {
            get {
                return ResourceManager.GetString("DoorSwitch1", resourceCulture);
            }
        }
        
        internal static string DoorSwitch2 {
            get {
                return ResourceManager.GetString("DoorSwitch2", resourceCulture);
            }
        }
        
        internal static string DoorSwitchID {
            get {
                return ResourceManager.GetString("DoorSwitchID", resourceCulture);
            }
        }
        
        internal static string DoorSwitchObjectKey {
            get {
                return ResourceManager.GetString("DoorSwitchObjectKey", resourceCulture);
            }
        }
        
        internal static string DoorUnlockDoorOnRTEHelpKeyword {
            get {
                return ResourceManager.GetString("DoorUnlockDoorOnRTEHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorUnlockDoorOnRTEHelpText {
            get {
                return ResourceManager.GetString("DoorUnlockDoorOnRTEHelpText", resourceCulture);
            }
        }
        
        internal static string DoorUnlockDoorOnRTEToolTipText {
            get {
                return ResourceManager.GetString("DoorUnlockDoorOnRTEToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorUnlocked {
            get {
                return ResourceManager.GetString("DoorUnlocked", resourceCulture);
            }
        }
        
        internal static string DoorUnlockGraceTimeHelpKeyword {
            get {
                return ResourceManager.GetString("DoorUnlockGraceTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorUnlockGraceTimeHelpText {
            get {
                return ResourceManager.GetString("DoorUnlockGraceTimeHelpText", resourceCulture);
            }
        }
        
        internal static string DoorUnlockGraceTimeToolTipText {
            get {
                return ResourceManager.GetString("DoorUnlockGraceTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorUnlockTimeHelpKeyword {
            get {
                return ResourceManager.GetString("DoorUnlockTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorUnlockTimeHelpText {
            get {
                return ResourceManager.GetString("DoorUnlockTimeHelpText", resourceCulture);
            }
        }
        
        internal static string DoorUnlockTimeToolTipText {
            get {
                return ResourceManager.GetString("DoorUnlockTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorVisitorManagementDoorDirectionValue_In {
            get {
                return ResourceManager.GetString("DoorVisitorManagementDoorDirectionValue_In", resourceCulture);
            }
        }
        
        internal static string DoorVisitorManagementDoorDirectionValue_InAndOut {
            get {
                return ResourceManager.GetString("DoorVisitorManagementDoorDirectionValue_InAndOut", resourceCulture);
            }
        }
        
        internal static string DoorVisitorManagementDoorDirectionValue_Out {
            get {
                return ResourceManager.GetString("DoorVisitorManagementDoorDirectionValue_Out", resourceCulture);
            }
        }
        
        internal static string DoorVisitorManagementDoorDirectionValue_Unknown {
            get {
                return ResourceManager.GetString("DoorVisitorManagementDoorDirectionValue_Unknown", resourceCulture);
            }
        }
        
        internal static string Double10kNC {
            get {
                return ResourceManager.GetString("Double10kNC", resourceCulture);
            }
        }
        
        internal static string Double10KNCAndvr {
            get {
                return ResourceManager.GetString("Double10KNCAndvr", resourceCulture);
            }
        }
        
        internal static string Double10KNCOAndvr {
            get {
                return ResourceManager.GetString("Double10KNCOAndvr", resourceCulture);
            }
        }
        
        internal static string Double10kNO {
            get {
                return ResourceManager.GetString("Double10kNO", resourceCulture);
            }
        }
        
        internal static string Double1K2KNCMDI {
            get {
                return ResourceManager.GetString("Double1K2KNCMDI", resourceCulture);
            }
        }
        
        internal static string Double1kNC {
            get {
                return ResourceManager.GetString("Double1kNC", resourceCulture);
            }
        }
        
        internal static string Double1KNCCRGE {
            get {
                return ResourceManager.GetString("Double1KNCCRGE", resourceCulture);
            }
        }
        
        internal static string Double1kNO {
            get {
                return ResourceManager.GetString("Double1kNO", resourceCulture);
            }
        }
        
        internal static string Double1KNOCRGE {
            get {
                return ResourceManager.GetString("Double1KNOCRGE", resourceCulture);
            }
        }
        
        internal static string Double200_10KNCIFGS {
            get {
                return ResourceManager.GetString("Double200_10KNCIFGS", resourceCulture);
            }
        }
        
        internal static string Double200_10KNOIFGS {
            get {
                return ResourceManager.GetString("Double200_10KNOIFGS", resourceCulture);
            }
        }
        
        internal static string Double5kNC {
            get {
                return ResourceManager.GetString("Double5kNC", resourceCulture);
            }
        }
        
        internal static string Double5KNCSmplx {
            get {
                return ResourceManager.GetString("Double5KNCSmplx", resourceCulture);
            }
        }
        
        internal static string Double5kNO {
            get {
                return ResourceManager.GetString("Double5kNO", resourceCulture);
            }
        }
        
        internal static string Double5KNOSmplx {
            get {
                return ResourceManager.GetString("Double5KNOSmplx", resourceCulture);
            }
        }
        
        internal static string Double6_8K_18KNCIFGS {
            get {
                return ResourceManager.GetString("Double6_8K_18KNCIFGS", resourceCulture);
            }
        }
        
        internal static string Double6_8K_18KNOIFGS {
            get {
                return ResourceManager.GetString("Double6_8K_18KNOIFGS", resourceCulture);
            }
        }
        
        internal static string DownloadError {
            get {
                return ResourceManager.GetString("DownloadError", resourceCulture);
            }
        }
        
        internal static string DownloadInProgress {
            get {
                return ResourceManager.GetString("DownloadInProgress", resourceCulture);
            }
        }
        
        internal static string DownloadStatus {
            get {
                return ResourceManager.GetString("DownloadStatus", resourceCulture);
            }
        }
        
        internal static string DownloadWait {
            get {
                return ResourceManager.GetString("DownloadWait", resourceCulture);
            }
        }
        
        internal static string DSMSideA {
            get {
                return ResourceManager.GetString("DSMSideA", resourceCulture);
            }
        }
        
        internal static string DSMSideB {
            get {
                return ResourceManager.GetString("DSMSideB", resourceCulture);
            }
        }
        
        internal static string DTROffTime {
            get {
                return ResourceManager.GetString("DTROffTime", resourceCulture);
            }
        }
        
        internal static string DualNONC10K {
            get {
                return ResourceManager.GetString("DualNONC10K", resourceCulture);
            }
        }
        
        internal static string DualNONC1k {
            get {
                return ResourceManager.GetString("DualNONC1k", resourceCulture);
            }
        }
        
        internal static string DualNONC5K {
            get {
                return ResourceManager.GetString("DualNONC5K", resourceCulture);
            }
        }
        
        internal static string Duress {
            get {
                return ResourceManager.GetString("Duress", resourceCulture);
            }
        }
        
        internal static string DuressCode {
            get {
                return ResourceManager.GetString("DuressCode", resourceCulture);
            }
        }
        
        internal static string DuressCodeUsed {
            get {
                return ResourceManager.GetString("DuressCodeUsed", resourceCulture);
            }
        }
        
        internal static string DwellTime {
            get {
                return ResourceManager.GetString("DwellTime", resourceCulture);
            }
        }
        
        internal static string DynamicBadgeImage {
            get {
                return ResourceManager.GetString("DynamicBadgeImage", resourceCulture);
            }
        }
        
        internal static string EarthTroubleStatus {
            get {
                return ResourceManager.GetString("EarthTroubleStatus", resourceCulture);
            }
        }
        
        internal static string Elevator {
            get {
                return ResourceManager.GetString("Elevator", resourceCulture);
            }
        }
        
        internal static string ElevatorButton {
            get {
                return ResourceManager.GetString("ElevatorButton", resourceCulture);
            }
        }
        
        internal static string ElevatorButtonActivationTimeHelpKeyword {
            get {
                return ResourceManager.GetString("ElevatorButtonActivationTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ElevatorButtonActivationTimeHelpText {
            get {
                return ResourceManager.GetString("ElevatorButtonActivationTimeHelpText", resourceCulture);
            }
        }
        
        internal static string ElevatorButtonActivationTimeToolTipText {
            get {
                return ResourceManager.GetString("ElevatorButtonActivationTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("ElevatorDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ElevatorDescriptionHelpText {
            get {
                return ResourceManager.GetString("ElevatorDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string ElevatorDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ElevatorDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorEnabledHelpKeyword {
            get {
                return ResourceManager.GetString("ElevatorEnabledHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ElevatorEnabledHelpText {
            get {
                return ResourceManager.GetString("ElevatorEnabledHelpText", resourceCulture);
            }
        }
        
        internal static string ElevatorEnabledToolTipText {
            get {
                return ResourceManager.GetString("ElevatorEnabledToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorGroupID {
            get {
                return ResourceManager.GetString("ElevatorGroupID", resourceCulture);
            }
        }
        
        internal static string ElevatorID {
            get {
                return ResourceManager.GetString("ElevatorID", resourceCulture);
            }
        }
        
        internal static string ElevatorInputsChoices_Multiple {
            get {
                return ResourceManager.GetString("ElevatorInputsChoices_Multiple", resourceCulture);
            }
        }
        
        internal static string ElevatorInputsChoices_None {
            get {
                return ResourceManager.GetString("ElevatorInputsChoices_None", resourceCulture);
            }
        }
        
        internal static string ElevatorInputsChoices_One {
            get {
                return ResourceManager.GetString("ElevatorInputsChoices_One", resourceCulture);
            }
        }
        
        internal static string ElevatorInputsChoices_Unknown {
            get {
                return ResourceManager.GetString("ElevatorInputsChoices_Unknown", resourceCulture);
            }
        }
        
        internal static string ElevatorInputsUsedHelpKeyword {
            get {
                return ResourceManager.GetString("ElevatorInputsUsedHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ElevatorInputsUsedHelpText {
            get {
                return ResourceManager.GetString("ElevatorInputsUsedHelpText", resourceCulture);
            }
        }
        
        internal static string ElevatorInputsUsedToolTipText {
            get {
                return ResourceManager.GetString("ElevatorInputsUsedToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorLastModifiedTimeHelpKeyword {
            get {
                return ResourceManager.GetString("ElevatorLastModifiedTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ElevatorLastModifiedTimeHelpText {
            get {
                return ResourceManager.GetString("ElevatorLastModifiedTimeHelpText", resourceCulture);
            }
        }
        
        internal static string ElevatorLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("ElevatorLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("ElevatorMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorNameHelpKeyword {
            get {
                return ResourceManager.GetString("ElevatorNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string ElevatorNameHelpText {
            get {
                return ResourceManager.GetString("ElevatorNameHelpText", resourceCulture);
            }
        }
        
        internal static string ElevatorNameToolTipText {
            get {
                return ResourceManager.GetString("ElevatorNameToolTipText", resourceCulture);
            }
        }
        
        internal static string ElevatorParentNameMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("ElevatorParentNameMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string EMAIL_ADDRESS_NOT_UNIQUE {
            get {
                return ResourceManager.GetString("EMAIL_ADDRESS_NOT_UNIQUE", resourceCulture);
            }
        }
        
        internal static string Empty {
            get {
                return ResourceManager.GetString("Empty", resourceCulture);
            }
        }
        
        internal static string Enabled {
            get {
                return ResourceManager.GetString("Enabled", resourceCulture);
            }
        }
        
        internal static string EnabledStatus {
            get {
                return ResourceManager.GetString("EnabledStatus", resourceCulture);
            }
        }
        
        internal static string EnableISC {
            get {
                return ResourceManager.GetString("EnableISC", resourceCulture);
            }
        }
        
        internal static string EncryptionMismatch {
            get {
                return ResourceManager.GetString("EncryptionMismatch", resourceCulture);
            }
        }
        
        internal static string Entrance {
            get {
                return ResourceManager.GetString("Entrance", resourceCulture);
            }
        }
        
        internal static string EntranceReaderDisabled {
            get {
                return ResourceManager.GetString("EntranceReaderDisabled", resourceCulture);
            }
        }
        
        internal static string EntranceReaderEnabled {
            get {
                return ResourceManager.GetString("EntranceReaderEnabled", resourceCulture);
            }
        }
        
        internal static string EntryAreaID {
            get {
                return ResourceManager.GetString("EntryAreaID", resourceCulture);
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        internal static string EscortOptionType {
            get {
                return ResourceManager.GetString("EscortOptionType", resourceCulture);
            }
        }
        
        internal static string EscortOptionType_Escort {
            get {
                return ResourceManager.GetString("EscortOptionType_Escort", resourceCulture);
            }
        }
        
        internal static string EscortOptionType_EscortedVisitor {
            get {
                return ResourceManager.GetString("EscortOptionType_EscortedVisitor", resourceCulture);
            }
        }
        
        internal static string EscortOptionType_None {
            get {
                return ResourceManager.GetString("EscortOptionType_None", resourceCulture);
            }
        }
        
        internal static string EscortOptionType_Visitor {
            get {
                return ResourceManager.GetString("EscortOptionType_Visitor", resourceCulture);
            }
        }
        
        internal static string EstimateMaxPersonnelRecordAllowed {
            get {
                return ResourceManager.GetString("EstimateMaxPersonnelRecordAllowed", resourceCulture);
            }
        }
        
        internal static string Ethernet {
            get {
                return ResourceManager.GetString("Ethernet", resourceCulture);
            }
        }
        
        internal static string Even {
            get {
                return ResourceManager.GetString("Even", resourceCulture);
            }
        }
        
        internal static string EvenMasked {
            get {
                return ResourceManager.GetString("EvenMasked", resourceCulture);
            }
        }
        
        internal static string EventQueueStatus {
            get {
                return ResourceManager.GetString("EventQueueStatus", resourceCulture);
            }
        }
        
        internal static string EventViewer {
            get {
                return ResourceManager.GetString("EventViewer", resourceCulture);
            }
        }
        
        internal static string Exit {
            get {
                return ResourceManager.GetString("Exit", resourceCulture);
            }
        }
        
        internal static string ExitAreaID {
            get {
                return ResourceManager.GetString("ExitAreaID", resourceCulture);
            }
        }
        
        internal static string ExitReaderDisabled {
            get {
                return ResourceManager.GetString("ExitReaderDisabled", resourceCulture);
            }
        }
        
        internal static string ExitReaderEnabled {
            get {
                return ResourceManager.GetString("ExitReaderEnabled", resourceCulture);
            }
        }
        
        internal static string ExpirationDate {
            get {
                return ResourceManager.GetString("ExpirationDate", resourceCulture);
            }
        }
        
        internal static string ExpirationDateTime {
            get {
                return ResourceManager.GetString("ExpirationDateTime", resourceCulture);
            }
        }
        
        internal static string ExpirationType_Days {
            get {
                return ResourceManager.GetString("ExpirationType_Days", resourceCulture);
            }
        }
        
        internal static string ExpirationType_DaysSpecificTime {
            get {
                return ResourceManager.GetString("ExpirationType_DaysSpecificTime", resourceCulture);
            }
        }
        
        internal static string ExpirationType_Hours {
            get {
                return ResourceManager.GetString("ExpirationType_Hours", resourceCulture);
            }
        }
        
        internal static string ExpirationType_HoursSpecificTime {
            get {
                return ResourceManager.GetString("ExpirationType_HoursSpecificTime", resourceCulture);
            }
        }
        
        internal static string ExpirationType_None {
            get {
                return ResourceManager.GetString("ExpirationType_None", resourceCulture);
            }
        }
        
        internal static string ExpirationType_SpecificTime {
            get {
                return ResourceManager.GetString("ExpirationType_SpecificTime", resourceCulture);
            }
        }
        
        internal static string ExpirationType_Years {
            get {
                return ResourceManager.GetString("ExpirationType_Years", resourceCulture);
            }
        }
        
        internal static string ExpirationType_YearsSpecificTime {
            get {
                return ResourceManager.GetString("ExpirationType_YearsSpecificTime", resourceCulture);
            }
        }
        
        internal static string Expired {
            get {
                return ResourceManager.GetString("Expired", resourceCulture);
            }
        }
        
        internal static string ExplorerBarViewer {
            get {
                return ResourceManager.GetString("ExplorerBarViewer", resourceCulture);
            }
        }
        
        internal static string ExternalApplications {
            get {
                return ResourceManager.GetString("ExternalApplications", resourceCulture);
            }
        }
        
        internal static string ExternalBiColor {
            get {
                return ResourceManager.GetString("ExternalBiColor", resourceCulture);
            }
        }
        
        internal static string FacilityCode {
            get {
                return ResourceManager.GetString("FacilityCode", resourceCulture);
            }
        }
        
        internal static string FAIKeySupervision {
            get {
                return ResourceManager.GetString("FAIKeySupervision", resourceCulture);
            }
        }
        
        internal static string FAIKeySupervisionState {
            get {
                return ResourceManager.GetString("FAIKeySupervisionState", resourceCulture);
            }
        }
        
        internal static string Fail {
            get {
                return ResourceManager.GetString("Fail", resourceCulture);
            }
        }
        
        internal static string FailedAttemptsToMethodFail {
            get {
                return ResourceManager.GetString("FailedAttemptsToMethodFail", resourceCulture);
            }
        }
        
        internal static string FailedCommInterval {
            get {
                return ResourceManager.GetString("FailedCommInterval", resourceCulture);
            }
        }
        
        internal static string FailedConnectAttemptInterval {
            get {
                return ResourceManager.GetString("FailedConnectAttemptInterval", resourceCulture);
            }
        }
        
        internal static string FailedTestAttemptInterval {
            get {
                return ResourceManager.GetString("FailedTestAttemptInterval", resourceCulture);
            }
        }
        
        internal static string FailedToStart {
            get {
                return ResourceManager.GetString("FailedToStart", resourceCulture);
            }
        }
        
        internal static string Failure {
            get {
                return ResourceManager.GetString("Failure", resourceCulture);
            }
        }
        
        internal static string FAIRelayControl {
            get {
                return ResourceManager.GetString("FAIRelayControl", resourceCulture);
            }
        }
        
        internal static string FAISupervisionState {
            get {
                return ResourceManager.GetString("FAISupervisionState", resourceCulture);
            }
        }
        
        internal static string Fast {
            get {
                return ResourceManager.GetString("Fast", resourceCulture);
            }
        }
        
        internal static string FastFlash {
            get {
                return ResourceManager.GetString("FastFlash", resourceCulture);
            }
        }
        
        internal static string Fault {
            get {
                return ResourceManager.GetString("Fault", resourceCulture);
            }
        }
        
        internal static string FieldData {
            get {
                return ResourceManager.GetString("FieldData", resourceCulture);
            }
        }
        
        internal static string FieldLabel {
            get {
                return ResourceManager.GetString("FieldLabel", resourceCulture);
            }
        }
        
        internal static string FieldLength {
            get {
                return ResourceManager.GetString("FieldLength", resourceCulture);
            }
        }
        
        internal static string FieldNumber {
            get {
                return ResourceManager.GetString("FieldNumber", resourceCulture);
            }
        }
        
        internal static string FieldOrder {
            get {
                return ResourceManager.GetString("FieldOrder", resourceCulture);
            }
        }
        
        internal static string FieldPosition {
            get {
                return ResourceManager.GetString("FieldPosition", resourceCulture);
            }
        }
        
        internal static string FieldType {
            get {
                return ResourceManager.GetString("FieldType", resourceCulture);
            }
        }
        
        internal static string FIFOEnabled {
            get {
                return ResourceManager.GetString("FIFOEnabled", resourceCulture);
            }
        }
        
        internal static string Filter {
            get {
                return ResourceManager.GetString("Filter", resourceCulture);
            }
        }
        
        internal static string Fingerprint {
            get {
                return ResourceManager.GetString("Fingerprint", resourceCulture);
            }
        }
        
        internal static string FirmwareVersionStatus {
            get {
                return ResourceManager.GetString("FirmwareVersionStatus", resourceCulture);
            }
        }
        
        internal static string FirstName {
            get {
                return ResourceManager.GetString("FirstName", resourceCulture);
            }
        }
        
        internal static string Fixed {
            get {
                return ResourceManager.GetString("Fixed", resourceCulture);
            }
        }
        
        internal static string Flashing {
            get {
                return ResourceManager.GetString("Flashing", resourceCulture);
            }
        }
        
        internal static string Floor {
            get {
                return ResourceManager.GetString("Floor", resourceCulture);
            }
        }
        
        internal static string FloorDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("FloorDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string FloorDescriptionHelpText {
            get {
                return ResourceManager.GetString("FloorDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string FloorDescriptionToolTipText {
            get {
                return ResourceManager.GetString("FloorDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string FloorGroupID {
            get {
                return ResourceManager.GetString("FloorGroupID", resourceCulture);
            }
        }
        
        internal static string FloorID {
            get {
                return ResourceManager.GetString("FloorID", resourceCulture);
            }
        }
        
        internal static string FloorMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("FloorMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        internal static string FloorNameHelpKeyword {
            get {
                return ResourceManager.GetString("FloorNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string FloorNameHelpText {
            get {
                return ResourceManager.GetString("FloorNameHelpText", resourceCulture);
            }
        }
        
        internal static string FloorNameToolTipText {
            get {
                return ResourceManager.GetString("FloorNameToolTipText", resourceCulture);
            }
        }
        
        internal static string FlowControl {
            get {
                return ResourceManager.GetString("FlowControl", resourceCulture);
            }
        }
        
        internal static string FolderID {
            get {
                return ResourceManager.GetString("FolderID", resourceCulture);
            }
        }
        
        internal static string Forced {
            get {
                return ResourceManager.GetString("Forced", resourceCulture);
            }
        }
        
        internal static string FormatSpecifier {
            get {
                return ResourceManager.GetString("FormatSpecifier", resourceCulture);
            }
        }
        
        internal static string FrameRate {
            get {
                return ResourceManager.GetString("FrameRate", resourceCulture);
            }
        }
        
        internal static string FrameRateAdj {
            get {
                return ResourceManager.GetString("FrameRateAdj", resourceCulture);
            }
        }
        
        internal static string FreezeTimeout {
            get {
                return ResourceManager.GetString("FreezeTimeout", resourceCulture);
            }
        }
        
        internal static string FullDownload {
            get {
                return ResourceManager.GetString("FullDownload", resourceCulture);
            }
        }
        
        internal static string FullPersonnelDownload {
            get {
                return ResourceManager.GetString("FullPersonnelDownload", resourceCulture);
            }
        }
        
        internal static string GatewayProtocol_AssaAbloyAperio {
            get {
                return ResourceManager.GetString("GatewayProtocol_AssaAbloyAperio", resourceCulture);
            }
        }
        
        internal static string GatewayProtocol_Unknown {
            get {
                return ResourceManager.GetString("GatewayProtocol_Unknown", resourceCulture);
            }
        }
        
        internal static string GCMain {
            get {
                return ResourceManager.GetString("GCMain", resourceCulture);
            }
        }
    }
}
