namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    internal partial class Resources {
        
        internal static string DisplayPersonInAddmittedMessageOnlyWhenPINUsedForIStar {
            get {
                return ResourceManager.GetString("DisplayPersonInAddmittedMessageOnlyWhenPINUsedForIStar", resourceCulture);
            }
        }
        
        internal static string DisplayPIN {
            get {
                return ResourceManager.GetString("DisplayPIN", resourceCulture);
            }
        }
        
        internal static string DisplaySize {
            get {
                return ResourceManager.GetString("DisplaySize", resourceCulture);
            }
        }
        
        internal static string DNSQuerySuffix1Status {
            get {
                return ResourceManager.GetString("DNSQuerySuffix1Status", resourceCulture);
            }
        }
        
        internal static string DNSQuerySuffix2Status {
            get {
                return ResourceManager.GetString("DNSQuerySuffix2Status", resourceCulture);
            }
        }
        
        internal static string DocumentID {
            get {
                return ResourceManager.GetString("DocumentID", resourceCulture);
            }
        }
        
        internal static string DocumentKey {
            get {
                return ResourceManager.GetString("DocumentKey", resourceCulture);
            }
        }
        
        internal static string DocumentKeyToolTipText {
            get {
                return ResourceManager.GetString("DocumentKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string DocumentObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("DocumentObjectKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string Domain {
            get {
                return ResourceManager.GetString("Domain", resourceCulture);
            }
        }
        
        internal static string Door {
            get {
                return ResourceManager.GetString("Door", resourceCulture);
            }
        }
        
        internal static string DoorAccessMethod_AlternateRTE {
            get {
                return ResourceManager.GetString("DoorAccessMethod_AlternateRTE", resourceCulture);
            }
        }
        
        internal static string DoorAccessMethod_DoorLocked {
            get {
                return ResourceManager.GetString("DoorAccessMethod_DoorLocked", resourceCulture);
            }
        }
        
        internal static string DoorAccessMethod_DoorUnlocked {
            get {
                return ResourceManager.GetString("DoorAccessMethod_DoorUnlocked", resourceCulture);
            }
        }
        
        internal static string DoorAccessMethod_Keypad {
            get {
                return ResourceManager.GetString("DoorAccessMethod_Keypad", resourceCulture);
            }
        }
        
        internal static string DoorAccessMethod_KeypadThenReader {
            get {
                return ResourceManager.GetString("DoorAccessMethod_KeypadThenReader", resourceCulture);
            }
        }
        
        internal static string DoorAccessMethod_Reader {
            get {
                return ResourceManager.GetString("DoorAccessMethod_Reader", resourceCulture);
            }
        }
        
        internal static string DoorAccessMethod_ReaderOrKeypad {
            get {
                return ResourceManager.GetString("DoorAccessMethod_ReaderOrKeypad", resourceCulture);
            }
        }
        
        internal static string DoorAccessMethod_ReaderThenKeypad {
            get {
                return ResourceManager.GetString("DoorAccessMethod_ReaderThenKeypad", resourceCulture);
            }
        }
        
        internal static string DoorAccessMethod_RequestToExit {
            get {
                return ResourceManager.GetString("DoorAccessMethod_RequestToExit", resourceCulture);
            }
        }
        
        internal static string DoorAccessMethod_Unknown {
            get {
                return ResourceManager.GetString("DoorAccessMethod_Unknown", resourceCulture);
            }
        }
        
        internal static string DoorAccessSchedule {
            get {
                return ResourceManager.GetString("DoorAccessSchedule", resourceCulture);
            }
        }
        
        internal static string DoorAccessScheduleAccessMethodToolTipText {
            get {
                return ResourceManager.GetString("DoorAccessScheduleAccessMethodToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorAccessScheduleDescription {
            get {
                return ResourceManager.GetString("DoorAccessScheduleDescription", resourceCulture);
            }
        }
        
        internal static string DoorAccessScheduleDoorIDToolTipText {
            get {
                return ResourceManager.GetString("DoorAccessScheduleDoorIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorAccessScheduleLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("DoorAccessScheduleLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorAccessScheduleLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("DoorAccessScheduleLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorAccessScheduleObjectIDToolTipText {
            get {
                return ResourceManager.GetString("DoorAccessScheduleObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorAccessScheduleParentClassTypeToolTipText {
            get {
                return ResourceManager.GetString("DoorAccessScheduleParentClassTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorAccessScheduleParentIDToolTipText {
            get {
                return ResourceManager.GetString("DoorAccessScheduleParentIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorAccessSchedulePartitionIDToolTipText {
            get {
                return ResourceManager.GetString("DoorAccessSchedulePartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorAccessScheduleProtectedToolTipText {
            get {
                return ResourceManager.GetString("DoorAccessScheduleProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorAccessScheduleScheduleIDToolTipText {
            get {
                return ResourceManager.GetString("DoorAccessScheduleScheduleIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorAccessScheduleSideToolTipText {
            get {
                return ResourceManager.GetString("DoorAccessScheduleSideToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorAccessScheduleTemplateToolTipText {
            get {
                return ResourceManager.GetString("DoorAccessScheduleTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorActionDoorDirectionValue_In {
            get {
                return ResourceManager.GetString("DoorActionDoorDirectionValue_In", resourceCulture);
            }
        }
        
        internal static string DoorActionDoorDirectionValue_InOut {
            get {
                return ResourceManager.GetString("DoorActionDoorDirectionValue_InOut", resourceCulture);
            }
        }
        
        internal static string DoorActionDoorDirectionValue_Out {
            get {
                return ResourceManager.GetString("DoorActionDoorDirectionValue_Out", resourceCulture);
            }
        }
        
        internal static string DoorActionDoorDirectionValue_Unknown {
            get {
                return ResourceManager.GetString("DoorActionDoorDirectionValue_Unknown", resourceCulture);
            }
        }
        
        internal static string DoorActionItem {
            get {
                return ResourceManager.GetString("DoorActionItem", resourceCulture);
            }
        }
        
        internal static string DoorActionItemAccessRequestNoClearance {
            get {
                return ResourceManager.GetString("DoorActionItemAccessRequestNoClearance", resourceCulture);
            }
        }
        
        internal static string DoorActionItemActionTypeClassToolTipText {
            get {
                return ResourceManager.GetString("DoorActionItemActionTypeClassToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorActionItemActionTypeToolTipText {
            get {
                return ResourceManager.GetString("DoorActionItemActionTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorActionItemDescription {
            get {
                return ResourceManager.GetString("DoorActionItemDescription", resourceCulture);
            }
        }
        
        internal static string DoorActionItemDoorDirectionToolTipText {
            get {
                return ResourceManager.GetString("DoorActionItemDoorDirectionToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorActionItemDoorIDToolTipText {
            get {
                return ResourceManager.GetString("DoorActionItemDoorIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorActionItemDuplicate {
            get {
                return ResourceManager.GetString("DoorActionItemDuplicate", resourceCulture);
            }
        }
        
        internal static string DoorActionItemGUIDToolTipText {
            get {
                return ResourceManager.GetString("DoorActionItemGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorActionItemIncorrectConfiguration {
            get {
                return ResourceManager.GetString("DoorActionItemIncorrectConfiguration", resourceCulture);
            }
        }
        
        internal static string DoorActionItemObjectIDToolTipText {
            get {
                return ResourceManager.GetString("DoorActionItemObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorActionItemScheduleToolTipText {
            get {
                return ResourceManager.GetString("DoorActionItemScheduleToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorActionItemTargetToolTipTex {
            get {
                return ResourceManager.GetString("DoorActionItemTargetToolTipTex", resourceCulture);
            }
        }
        
        internal static string DoorActionItemTargetToolTipText {
            get {
                return ResourceManager.GetString("DoorActionItemTargetToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorActionItemTargetTypeToolTipText {
            get {
                return ResourceManager.GetString("DoorActionItemTargetTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorActionItemTimeZoneToolTipText {
            get {
                return ResourceManager.GetString("DoorActionItemTimeZoneToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorAdmitStatus_Admit {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_Admit", resourceCulture);
            }
        }
        
        internal static string DoorAdmitStatus_AdmitDuress {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_AdmitDuress", resourceCulture);
            }
        }
        
        internal static string DoorAdmitStatus_AdmitVisitor {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_AdmitVisitor", resourceCulture);
            }
        }
        
        internal static string DoorAdmitStatus_Duress {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_Duress", resourceCulture);
            }
        }
        
        internal static string DoorAdmitStatus_NoticedAdmit {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_NoticedAdmit", resourceCulture);
            }
        }
        
        internal static string DoorAdmitStatus_NoticedReject {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_NoticedReject", resourceCulture);
            }
        }
        
        internal static string DoorAdmitStatus_PreAdmit {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_PreAdmit", resourceCulture);
            }
        }
        
        internal static string DoorAdmitStatus_Reject {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_Reject", resourceCulture);
            }
        }
        
        internal static string DoorAdmitStatus_RejectDuress {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_RejectDuress", resourceCulture);
            }
        }
        
        internal static string DoorAdmitStatus_RejectNoEscort {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_RejectNoEscort", resourceCulture);
            }
        }
        
        internal static string DoorAdmitStatus_RejectNoPIN {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_RejectNoPIN", resourceCulture);
            }
        }
        
        internal static string DoorAdmitStatus_RejectNotTime {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_RejectNotTime", resourceCulture);
            }
        }
        
        internal static string DoorAdmitStatus_RejectUnknown {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_RejectUnknown", resourceCulture);
            }
        }
        
        internal static string DoorAdmitStatus_RejectUnknownPIN {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_RejectUnknownPIN", resourceCulture);
            }
        }
        
        internal static string DoorAdmitStatus_RejectVisitor {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_RejectVisitor", resourceCulture);
            }
        }
        
        internal static string DoorAdmitStatus_RequestToExit {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_RequestToExit", resourceCulture);
            }
        }
        
        internal static string DoorAdmitStatus_Unknown {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string DoorAdmitStatusHelpKeyword {
            get {
                return ResourceManager.GetString("DoorAdmitStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorAdmitStatusHelpText {
            get {
                return ResourceManager.GetString("DoorAdmitStatusHelpText", resourceCulture);
            }
        }
        
        internal static string DoorAdmitStatusMaskTextBoxFormat {
            get {
                return ResourceManager.GetString("DoorAdmitStatusMaskTextBoxFormat", resourceCulture);
            }
        }
        
        internal static string DoorAdmitStatusToolTipText {
            get {
                return ResourceManager.GetString("DoorAdmitStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorAlarmStateStatus_Forced {
            get {
                return ResourceManager.GetString("DoorAlarmStateStatus_Forced", resourceCulture);
            }
        }
        
        internal static string DoorAlarmStateStatus_HeldOpen {
            get {
                return ResourceManager.GetString("DoorAlarmStateStatus_HeldOpen", resourceCulture);
            }
        }
        
        internal static string DoorAlarmStateStatus_Normal {
            get {
                return ResourceManager.GetString("DoorAlarmStateStatus_Normal", resourceCulture);
            }
        }
        
        internal static string DoorAlarmStateStatus_Unknown {
            get {
                return ResourceManager.GetString("DoorAlarmStateStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string DoorAlarmStateStatusHelpKeyword {
            get {
                return ResourceManager.GetString("DoorAlarmStateStatusHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorAlarmStateStatusHelpText {
            get {
                return ResourceManager.GetString("DoorAlarmStateStatusHelpText", resourceCulture);
            }
        }
        
        internal static string DoorAlarmStateStatusToolTipText {
            get {
                return ResourceManager.GetString("DoorAlarmStateStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorAlternateShuntTimeHelpKeyword {
            get {
                return ResourceManager.GetString("DoorAlternateShuntTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorAlternateShuntTimeHelpText {
            get {
                return ResourceManager.GetString("DoorAlternateShuntTimeHelpText", resourceCulture);
            }
        }
        
        internal static string DoorAlternateShuntTimeToolTipText {
            get {
                return ResourceManager.GetString("DoorAlternateShuntTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorAlwaysUseShuntExpireHelpKeyword {
            get {
                return ResourceManager.GetString("DoorAlwaysUseShuntExpireHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorAlwaysUseShuntExpireHelpText {
            get {
                return ResourceManager.GetString("DoorAlwaysUseShuntExpireHelpText", resourceCulture);
            }
        }
        
        internal static string DoorAlwaysUseShuntExpireToolTipText {
            get {
                return ResourceManager.GetString("DoorAlwaysUseShuntExpireToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorAreaDuplicationError {
            get {
                return ResourceManager.GetString("DoorAreaDuplicationError", resourceCulture);
            }
        }
        
        internal static string DoorAreaLink {
            get {
                return ResourceManager.GetString("DoorAreaLink", resourceCulture);
            }
        }
        
        internal static string DoorAreaLinkAdjacentAreaIDToolTipText {
            get {
                return ResourceManager.GetString("DoorAreaLinkAdjacentAreaIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorAreaLinkAreaIDToolTipText {
            get {
                return ResourceManager.GetString("DoorAreaLinkAreaIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorAreaLinkDescription {
            get {
                return ResourceManager.GetString("DoorAreaLinkDescription", resourceCulture);
            }
        }
        
        internal static string DoorAreaLinkDisplay {
            get {
                return ResourceManager.GetString("DoorAreaLinkDisplay", resourceCulture);
            }
        }
        
        internal static string DoorAreaLinkDoorIDToolTipText {
            get {
                return ResourceManager.GetString("DoorAreaLinkDoorIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorAreaLinkGUIDToolTipText {
            get {
                return ResourceManager.GetString("DoorAreaLinkGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorAreaLinkLinkTypeToolTipText {
            get {
                return ResourceManager.GetString("DoorAreaLinkLinkTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorAreaLinkObjectIDToolTipText {
            get {
                return ResourceManager.GetString("DoorAreaLinkObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorBoardClassTypeToolTipText {
            get {
                return ResourceManager.GetString("DoorBoardClassTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorBoardIDToolTipText {
            get {
                return ResourceManager.GetString("DoorBoardIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorBoardObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("DoorBoardObjectKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorBondSensorIDToolTipText {
            get {
                return ResourceManager.GetString("DoorBondSensorIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorClearanceFilterStatusToolTipText {
            get {
                return ResourceManager.GetString("DoorClearanceFilterStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorCloseDebounceTimeHelpKeyword {
            get {
                return ResourceManager.GetString("DoorCloseDebounceTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorCloseDebounceTimeHelpText {
            get {
                return ResourceManager.GetString("DoorCloseDebounceTimeHelpText", resourceCulture);
            }
        }
        
        internal static string DoorCloseDebounceTimeToolTipText {
            get {
                return ResourceManager.GetString("DoorCloseDebounceTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorConsecutiveRejectsStatus_InLimitReached {
            get {
                return ResourceManager.GetString("DoorConsecutiveRejectsStatus_InLimitReached", resourceCulture);
            }
        }
        
        internal static string DoorConsecutiveRejectsStatus_OutLimitReached {
            get {
                return ResourceManager.GetString("DoorConsecutiveRejectsStatus_OutLimitReached", resourceCulture);
            }
        }
        
        internal static string DoorConsecutiveRejectsStatus_UnderLimit {
            get {
                return ResourceManager.GetString("DoorConsecutiveRejectsStatus_UnderLimit", resourceCulture);
            }
        }
        
        internal static string DoorConsecutiveRejectsStatus_Unknown {
            get {
                return ResourceManager.GetString("DoorConsecutiveRejectsStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string DoorContinuouslyActiveHelpKeyword {
            get {
                return ResourceManager.GetString("DoorContinuouslyActiveHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorContinuouslyActiveHelpText {
            get {
                return ResourceManager.GetString("DoorContinuouslyActiveHelpText", resourceCulture);
            }
        }
        
        internal static string DoorContinuouslyActiveToolTipText {
            get {
                return ResourceManager.GetString("DoorContinuouslyActiveToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorControllerClassTypeToolTipText {
            get {
                return ResourceManager.GetString("DoorControllerClassTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorControllerIDToolTipText {
            get {
                return ResourceManager.GetString("DoorControllerIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorControllerNameToolTipText {
            get {
                return ResourceManager.GetString("DoorControllerNameToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorControllerObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("DoorControllerObjectKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorDelayRelockTimeHelpKeyword {
            get {
                return ResourceManager.GetString("DoorDelayRelockTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorDelayRelockTimeHelpText {
            get {
                return ResourceManager.GetString("DoorDelayRelockTimeHelpText", resourceCulture);
            }
        }
        
        internal static string DoorDelayRelockTimeToolTipText {
            get {
                return ResourceManager.GetString("DoorDelayRelockTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorDescription {
            get {
                return ResourceManager.GetString("DoorDescription", resourceCulture);
            }
        }
        
        internal static string DoorDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("DoorDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorDescriptionHelpText {
            get {
                return ResourceManager.GetString("DoorDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string DoorDescriptionToolTipText {
            get {
                return ResourceManager.GetString("DoorDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorDirection {
            get {
                return ResourceManager.GetString("DoorDirection", resourceCulture);
            }
        }
        
        internal static string DoorDisplayNameToolTipText {
            get {
                return ResourceManager.GetString("DoorDisplayNameToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorDoorLockIDToolTipText {
            get {
                return ResourceManager.GetString("DoorDoorLockIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorDoorLockObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("DoorDoorLockObjectKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorDoorSwitchIDToolTipText {
            get {
                return ResourceManager.GetString("DoorDoorSwitchIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorDoorSwitchObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("DoorDoorSwitchObjectKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorEntranceReaderStatusToolTipText {
            get {
                return ResourceManager.GetString("DoorEntranceReaderStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorEntryAreaIDToolTipText {
            get {
                return ResourceManager.GetString("DoorEntryAreaIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorEntryAreaNameToolTipText {
            get {
                return ResourceManager.GetString("DoorEntryAreaNameToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorExitAreaIDToolTipText {
            get {
                return ResourceManager.GetString("DoorExitAreaIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorExitAreaNameToolTipTeDoorExitAreaNameToolTipText {
            get {
                return ResourceManager.GetString("DoorExitAreaNameToolTipTeDoorExitAreaNameToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorExitAreaNameToolTipText {
            get {
                return ResourceManager.GetString("DoorExitAreaNameToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorExitReaderStatusToolTipText {
            get {
                return ResourceManager.GetString("DoorExitReaderStatusToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorForcedAlarmsEnableStatus {
            get {
                return ResourceManager.GetString("DoorForcedAlarmsEnableStatus", resourceCulture);
            }
        }
        
        internal static string DoorGroupID {
            get {
                return ResourceManager.GetString("DoorGroupID", resourceCulture);
            }
        }
        
        internal static string DoorGroupKey {
            get {
                return ResourceManager.GetString("DoorGroupKey", resourceCulture);
            }
        }
        
        internal static string DoorGroupLinkedToCustomClearance {
            get {
                return ResourceManager.GetString("DoorGroupLinkedToCustomClearance", resourceCulture);
            }
        }
        
        internal static string DoorGroupObjectKey {
            get {
                return ResourceManager.GetString("DoorGroupObjectKey", resourceCulture);
            }
        }
        
        internal static string DoorGUIDToolTipText {
            get {
                return ResourceManager.GetString("DoorGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorHasIntrusionZone {
            get {
                return ResourceManager.GetString("DoorHasIntrusionZone", resourceCulture);
            }
        }
        
        internal static string DoorHeldAlarmsEnableStatus {
            get {
                return ResourceManager.GetString("DoorHeldAlarmsEnableStatus", resourceCulture);
            }
        }
        
        internal static string DoorID {
            get {
                return ResourceManager.GetString("DoorID", resourceCulture);
            }
        }
        
        internal static string DoorInAssetReaderToolTipText {
            get {
                return ResourceManager.GetString("DoorInAssetReaderToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorInboundDurationToolTipText {
            get {
                return ResourceManager.GetString("DoorInboundDurationToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorInboundInputToolTipText {
            get {
                return ResourceManager.GetString("DoorInboundInputToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorInDirectionalLinkTimeHelpKeyword {
            get {
                return ResourceManager.GetString("DoorInDirectionalLinkTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorInDirectionalLinkTimeHelpText {
            get {
                return ResourceManager.GetString("DoorInDirectionalLinkTimeHelpText", resourceCulture);
            }
        }
        
        internal static string DoorInDirectionalLinkTimeToolTipText {
            get {
                return ResourceManager.GetString("DoorInDirectionalLinkTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorInputsDuplicate {
            get {
                return ResourceManager.GetString("DoorInputsDuplicate", resourceCulture);
            }
        }
        
        internal static string DoorInReaderIDToolTipText {
            get {
                return ResourceManager.GetString("DoorInReaderIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorInReaderObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("DoorInReaderObjectKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorIntrusionZoneLink {
            get {
                return ResourceManager.GetString("DoorIntrusionZoneLink", resourceCulture);
            }
        }
        
        internal static string DoorIntrusionZoneLinkDescription {
            get {
                return ResourceManager.GetString("DoorIntrusionZoneLinkDescription", resourceCulture);
            }
        }
        
        internal static string DoorIntrusionZoneLinkDoorIDToolTipText {
            get {
                return ResourceManager.GetString("DoorIntrusionZoneLinkDoorIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorIntrusionZoneLinkGUIDToolTipText {
            get {
                return ResourceManager.GetString("DoorIntrusionZoneLinkGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorIntrusionZoneLinkIntrusionZoneIDToolTipText {
            get {
                return ResourceManager.GetString("DoorIntrusionZoneLinkIntrusionZoneIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorIntrusionZoneLinkObjectIDToolTipText {
            get {
                return ResourceManager.GetString("DoorIntrusionZoneLinkObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorIntrusionZoneNameToolTipText {
            get {
                return ResourceManager.GetString("DoorIntrusionZoneNameToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorIntrusionZoneStatus {
            get {
                return ResourceManager.GetString("DoorIntrusionZoneStatus", resourceCulture);
            }
        }
        
        internal static string DoorIsAlarmedHelpKeyword {
            get {
                return ResourceManager.GetString("DoorIsAlarmedHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorIsAlarmedHelpText {
            get {
                return ResourceManager.GetString("DoorIsAlarmedHelpText", resourceCulture);
            }
        }
        
        internal static string DoorIsAlarmedToolTipText {
            get {
                return ResourceManager.GetString("DoorIsAlarmedToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorKey {
            get {
                return ResourceManager.GetString("DoorKey", resourceCulture);
            }
        }
        
        internal static string DoorKeyToolTipText {
            get {
                return ResourceManager.GetString("DoorKeyToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("DoorLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorLastModifiedTimeHelpKeyword {
            get {
                return ResourceManager.GetString("DoorLastModifiedTimeHelpKeyword", resourceCulture);
            }
        }
        
        internal static string DoorLastModifiedTimeHelpText {
            get {
                return ResourceManager.GetString("DoorLastModifiedTimeHelpText", resourceCulture);
            }
        }
        
        internal static string DoorLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("DoorLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorLinkedToArea {
            get {
                return ResourceManager.GetString("DoorLinkedToArea", resourceCulture);
            }
        }
        
        internal static string DoorLinkedToCustomClearance {
            get {
                return ResourceManager.GetString("DoorLinkedToCustomClearance", resourceCulture);
            }
        }
        
        internal static string DoorLinkType_EntranceArea {
            get {
                return ResourceManager.GetString("DoorLinkType_EntranceArea", resourceCulture);
            }
        }
        
        internal static string DoorLinkType_ExitArea {
            get {
                return ResourceManager.GetString("DoorLinkType_ExitArea", resourceCulture);
            }
        }
        
        internal static string DoorLinkType_Unknown {
            get {
                return ResourceManager.GetString("DoorLinkType_Unknown", resourceCulture);
            }
        }
        
        internal static string DoorLockID {
            get {
                return ResourceManager.GetString("DoorLockID", resourceCulture);
            }
        }
        
        internal static string DoorLockObjectKey {
            get {
                return ResourceManager.GetString("DoorLockObjectKey", resourceCulture);
            }
        }
        
        internal static string DoorMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("DoorMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        internal static string DoorModeStatus_EntranceReaderDisabled {
            get {
                return ResourceManager.GetString("DoorModeStatus_EntranceReaderDisabled", resourceCulture);
            }
        }
        
        internal static string DoorModeStatus_EntranceReaderEnabled {
            get {
                return ResourceManager.GetString("DoorModeStatus_EntranceReaderEnabled", resourceCulture);
            }
        }
    }
}
