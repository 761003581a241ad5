namespace LanneDex.CrossFire.Common.Objects.Properties {
    internal partial class Resources {
        
        internal static string DoorLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("DoorLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorLockID {
            get {
                return ResourceManager.GetString("DoorLockID", resourceCulture);
            }
        }
        
        internal static string DoorModeStatus_Locked {
            get {
                return ResourceManager.GetString("DoorModeStatus_Locked", resourceCulture);
            }
        }

        internal static string DoorModeStatus_NoAccess {
            get {
                return ResourceManager.GetString("DoorModeStatus_NoAccess", resourceCulture);
            }
        }

        internal static string DoorModeStatus_Unknown {
            get {
                return ResourceManager.GetString("DoorModeStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string DoorModeStatus_Unlocked {
            get {
                return ResourceManager.GetString("DoorModeStatus_Unlocked", resourceCulture);
            }
        }
        
        internal static string DoorModeStatusHelpKeyword {
            get {
                return ResourceManager.GetString("DoorModeStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorModeStatusHelpText {
            get {
                return ResourceManager.GetString("DoorModeStatusHelpText", resourceCulture);
            }
        }
        
        internal static string DoorModeStatusToolTipText {
            get {
                return ResourceManager.GetString("DoorModeStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorMomentaryUnlockStatus_Locked {
            get {
                return ResourceManager.GetString("DoorMomentaryUnlockStatus_Locked", resourceCulture);
            }
        }

        internal static string DoorMomentaryUnlockStatus_Unknown {
            get {
                return ResourceManager.GetString("DoorMomentaryUnlockStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string DoorMomentaryUnlockStatus_Unlocked {
            get {
                return ResourceManager.GetString("DoorMomentaryUnlockStatus_Unlocked", resourceCulture);
            }
        }
        
        internal static string DoorMomentaryUnlockStatusHelpKeyword {
            get {
                return ResourceManager.GetString("DoorMomentaryUnlockStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorMomentaryUnlockStatusHelpText {
            get {
                return ResourceManager.GetString("DoorMomentaryUnlockStatusHelpText", resourceCulture);
            }
        }
        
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
        
        internal static string DoorSideValue_Entrance {
            get {
                return ResourceManager.GetString("DoorSideValue_Entrance", resourceCulture);
            }
        }
        
        internal static string DoorSideValue_Exit {
            get {
                return ResourceManager.GetString("DoorSideValue_Exit", resourceCulture);
            }
        }

        internal static string DoorSideValue_Unknown {
            get {
                return ResourceManager.GetString("DoorSideValue_Unknown", resourceCulture);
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

        internal static string DoorSwitchID {
            get {
                return ResourceManager.GetString("DoorSwitchID", resourceCulture);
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

        internal static string Download {
            get {
                return ResourceManager.GetString("Download", resourceCulture);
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

        internal static string DriveInfo {
            get {
                return ResourceManager.GetString("DriveInfo", resourceCulture);
            }
        }

        internal static string DriverStatus {
            get {
                return ResourceManager.GetString("DriverStatus", resourceCulture);
            }
        }

        internal static string DriverStatus_AbnormalShutdown {
            get {
                return ResourceManager.GetString("DriverStatus_AbnormalShutdown", resourceCulture);
            }
        }

        internal static string DriverStatus_NormalShutdown {
            get {
                return ResourceManager.GetString("DriverStatus_NormalShutdown", resourceCulture);
            }
        }

        internal static string DriverStatus_Running {
            get {
                return ResourceManager.GetString("DriverStatus_Running", resourceCulture);
            }
        }

        internal static string DriverStatus_SystemVariableChanged {
            get {
                return ResourceManager.GetString("DriverStatus_SystemVariableChanged", resourceCulture);
            }
        }

        internal static string DriverStatus_Unknown {
            get {
                return ResourceManager.GetString("DriverStatus_Unknown", resourceCulture);
            }
        }

        internal static string DriverStatusTime {
            get {
                return ResourceManager.GetString("DriverStatusTime", resourceCulture);
            }
        }

        internal static string DriverType {
            get {
                return ResourceManager.GetString("DriverType", resourceCulture);
            }
        }

        internal static string DriverXmlData {
            get {
                return ResourceManager.GetString("DriverXmlData", resourceCulture);
            }
        }

        internal static string DTROffTime {
            get {
                return ResourceManager.GetString("DTROffTime", resourceCulture);
            }
        }

        internal static string DualAuthenticationEnabled {
            get {
                return ResourceManager.GetString("DualAuthenticationEnabled", resourceCulture);
            }
        }

        internal static string DuplicateActionItem {
            get {
                return ResourceManager.GetString("DuplicateActionItem", resourceCulture);
            }
        }

        internal static string DuplicateAssessType {
            get {
                return ResourceManager.GetString("DuplicateAssessType", resourceCulture);
            }
        }

        internal static string DuplicatePartitionName {
            get {
                return ResourceManager.GetString("DuplicatePartitionName", resourceCulture);
            }
        }

        internal static string Duration {
            get {
                return ResourceManager.GetString("Duration", resourceCulture);
            }
        }

        internal static string DurationAsString {
            get {
                return ResourceManager.GetString("DurationAsString", resourceCulture);
            }
        }

        internal static string DurationInvalid {
            get {
                return ResourceManager.GetString("DurationInvalid", resourceCulture);
            }
        }

        internal static string DurationOfImport {
            get {
                return ResourceManager.GetString("DurationOfImport", resourceCulture);
            }
        }

        internal static string DurationTime {
            get {
                return ResourceManager.GetString("DurationTime", resourceCulture);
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

        internal static string DynamicTextChangeProperty {
            get {
                return ResourceManager.GetString("DynamicTextChangeProperty", resourceCulture);
            }
        }

        internal static string DynamicTextFontSize {
            get {
                return ResourceManager.GetString("DynamicTextFontSize", resourceCulture);
            }
        }

        internal static string DynamicTextIncludeJournal {
            get {
                return ResourceManager.GetString("DynamicTextIncludeJournal", resourceCulture);
            }
        }

        internal static string DynamicView {
            get {
                return ResourceManager.GetString("DynamicView", resourceCulture);
            }
        }

        internal static string DynamicViewCardViewToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewCardViewToolTipText", resourceCulture);
            }
        }

        internal static string DynamicViewColumnsToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewColumnsToolTipText", resourceCulture);
            }
        }

        internal static string DynamicViewDataQualifierToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewDataQualifierToolTipText", resourceCulture);
            }
        }

        internal static string DynamicViewDefaultRecordToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewDefaultRecordToolTipText", resourceCulture);
            }
        }

        internal static string DynamicViewDefaultViewHelpKeyword {
            get {
                return ResourceManager.GetString("DynamicViewDefaultViewHelpKeyword", resourceCulture);
            }
        }

        internal static string DynamicViewDefaultViewHelpText {
            get {
                return ResourceManager.GetString("DynamicViewDefaultViewHelpText", resourceCulture);
            }
        }

        internal static string DynamicViewDefaultViewMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("DynamicViewDefaultViewMaskTextBoxFormat", resourceCulture);
            }
        }

        internal static string DynamicViewDefaultViewToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewDefaultViewToolTipText", resourceCulture);
            }
        }

        internal static string DynamicViewDescription {
            get {
                return ResourceManager.GetString("DynamicViewDescription", resourceCulture);
            }
        }

        internal static string DynamicViewDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("DynamicViewDescriptionHelpKeyword", resourceCulture);
            }
        }

        internal static string DynamicViewDescriptionHelpText {
            get {
                return ResourceManager.GetString("DynamicViewDescriptionHelpText", resourceCulture);
            }
        }

        internal static string DynamicViewDescriptionMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("DynamicViewDescriptionMaskTextBoxFormat", resourceCulture);
            }
        }

        internal static string DynamicViewDescriptionToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewDescriptionToolTipText", resourceCulture);
            }
        }

        internal static string DynamicViewEnableContextMenusHelpKeyword {
            get {
                return ResourceManager.GetString("DynamicViewEnableContextMenusHelpKeyword", resourceCulture);
            }
        }

        internal static string DynamicViewEnableContextMenusHelpText {
            get {
                return ResourceManager.GetString("DynamicViewEnableContextMenusHelpText", resourceCulture);
            }
        }

        internal static string DynamicViewEnableContextMenusMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("DynamicViewEnableContextMenusMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string DynamicViewEnableContextMenusToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewEnableContextMenusToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewEnableFilterModeHelpKeyword {
            get {
                return ResourceManager.GetString("DynamicViewEnableFilterModeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DynamicViewEnableFilterModeHelpText {
            get {
                return ResourceManager.GetString("DynamicViewEnableFilterModeHelpText", resourceCulture);
            }
        }
        
        internal static string DynamicViewEnableFilterModeToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewEnableFilterModeToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewEnableGroupByModeHelpKeyword {
            get {
                return ResourceManager.GetString("DynamicViewEnableGroupByModeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DynamicViewEnableGroupByModeHelpText {
            get {
                return ResourceManager.GetString("DynamicViewEnableGroupByModeHelpText", resourceCulture);
            }
        }
        
        internal static string DynamicViewEnableGroupByModeToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewEnableGroupByModeToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewGUIDToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewHighLightQualifierToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewHighLightQualifierToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewNameHelpKeyword {
            get {
                return ResourceManager.GetString("DynamicViewNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DynamicViewNameHelpText {
            get {
                return ResourceManager.GetString("DynamicViewNameHelpText", resourceCulture);
            }
        }
        
        internal static string DynamicViewNameMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("DynamicViewNameMaskTextBoxFormat", resourceCulture);
            }
        }

        internal static string DynamicViewNameToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewNameToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewObjectIDToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewProtectedToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewQueryExpressionToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewQueryExpressionToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewQueryObjectToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewQueryObjectToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewRefreshIntervalToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewRefreshIntervalToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViews_ColumnsInformationInvalid {
            get {
                return ResourceManager.GetString("DynamicViews_ColumnsInformationInvalid", resourceCulture);
            }
        }

        internal static string DynamicViews_invalidWhereClause {
            get {
                return ResourceManager.GetString("DynamicViews_invalidWhereClause", resourceCulture);
            }
        }

        internal static string DynamicViews_NoViewType {
            get {
                return ResourceManager.GetString("DynamicViews_NoViewType", resourceCulture);
            }
        }
        
        internal static string DynamicViewShowListHeadersHelpKeyword {
            get {
                return ResourceManager.GetString("DynamicViewShowListHeadersHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DynamicViewShowListHeadersHelpText {
            get {
                return ResourceManager.GetString("DynamicViewShowListHeadersHelpText", resourceCulture);
            }
        }
        
        internal static string DynamicViewShowListHeadersMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("DynamicViewShowListHeadersMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string DynamicViewShowListHeadersToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewShowListHeadersToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewSortingOrderToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewSortingOrderToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewSpecialEditingRequiredToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewSpecialEditingRequiredToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewTemplateHelpKeyword {
            get {
                return ResourceManager.GetString("DynamicViewTemplateHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DynamicViewTemplateHelpText {
            get {
                return ResourceManager.GetString("DynamicViewTemplateHelpText", resourceCulture);
            }
        }
        
        internal static string DynamicViewTemplateMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("DynamicViewTemplateMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string DynamicViewTemplateToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewViewObjectTypeToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewViewObjectTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewWhereArgsToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewWhereArgsToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewWhereClauseToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewWhereClauseToolTipText", resourceCulture);
            }
        }
        
        internal static string DynamicViewXmlEncodedColumnsToolTipText {
            get {
                return ResourceManager.GetString("DynamicViewXmlEncodedColumnsToolTipText", resourceCulture);
            }
        }

        internal static string EarthTroubleStatus {
            get {
                return ResourceManager.GetString("EarthTroubleStatus", resourceCulture);
            }
        }

        internal static string EditID {
            get {
                return ResourceManager.GetString("EditID", resourceCulture);
            }
        }

        internal static string EditMethod {
            get {
                return ResourceManager.GetString("EditMethod", resourceCulture);
            }
        }

        internal static string EditOperation {
            get {
                return ResourceManager.GetString("EditOperation", resourceCulture);
            }
        }

        internal static string EditType {
            get {
                return ResourceManager.GetString("EditType", resourceCulture);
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
        
        internal static string ElevatorDescription {
            get {
                return ResourceManager.GetString("ElevatorDescription", resourceCulture);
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

        internal static string Email {
            get {
                return ResourceManager.GetString("Email", resourceCulture);
            }
        }

        internal static string EmailAddress {
            get {
                return ResourceManager.GetString("EmailAddress", resourceCulture);
            }
        }

        internal static string EmailAddressToolTipText {
            get {
                return ResourceManager.GetString("EmailAddressToolTipText", resourceCulture);
            }
        }

        internal static string EmailDescription {
            get {
                return ResourceManager.GetString("EmailDescription", resourceCulture);
            }
        }

        internal static string EmailEmailServerPollingTimeToolTipText {
            get {
                return ResourceManager.GetString("EmailEmailServerPollingTimeToolTipText", resourceCulture);
            }
        }

        internal static string EmailInformationNotConfigured {
            get {
                return ResourceManager.GetString("EmailInformationNotConfigured", resourceCulture);
            }
        }

        internal static string EmailJournalDeletionOfEmailToolTipText {
            get {
                return ResourceManager.GetString("EmailJournalDeletionOfEmailToolTipText", resourceCulture);
            }
        }

        internal static string EmailMaximumEmailRetryTimeToolTipText {
            get {
                return ResourceManager.GetString("EmailMaximumEmailRetryTimeToolTipText", resourceCulture);
            }
        }

        internal static string EmailPasswordToolTipText {
            get {
                return ResourceManager.GetString("EmailPasswordToolTipText", resourceCulture);
            }
        }

        internal static string EmailPortToolTipText {
            get {
                return ResourceManager.GetString("EmailPortToolTipText", resourceCulture);
            }
        }

        internal static string EmailProbeEmailReceiverToolTipText {
            get {
                return ResourceManager.GetString("EmailProbeEmailReceiverToolTipText", resourceCulture);
            }
        }

        internal static string EmailRecipientToolTipText {
            get {
                return ResourceManager.GetString("EmailRecipientToolTipText", resourceCulture);
            }
        }

        internal static string EmailSenderToolTipText {
            get {
                return ResourceManager.GetString("EmailSenderToolTipText", resourceCulture);
            }
        }

        internal static string EmailServerPollingTime {
            get {
                return ResourceManager.GetString("EmailServerPollingTime", resourceCulture);
            }
        }
    }
}
