namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    internal partial class Resources {
        internal static string GuardTourMessageLinkGroupKeyToolTipText {
            get {
                return ResourceManager.GetString("GuardTourMessageLinkGroupKeyToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourMessageLinkMessageIDToolTipText {
            get {
                return ResourceManager.GetString("GuardTourMessageLinkMessageIDToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourMessageLinkMessageKeyToolTipText {
            get {
                return ResourceManager.GetString("GuardTourMessageLinkMessageKeyToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourMessageLinkObjectIDToolTipText {
            get {
                return ResourceManager.GetString("GuardTourMessageLinkObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourMessageLinkTourIDToolTipText {
            get {
                return ResourceManager.GetString("GuardTourMessageLinkTourIDToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourMessageLinkTourKeyToolTipText {
            get {
                return ResourceManager.GetString("GuardTourMessageLinkTourKeyToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourMinCompleteTimeToolTipText {
            get {
                return ResourceManager.GetString("GuardTourMinCompleteTimeToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourMinMaxTimeError {
            get {
                return ResourceManager.GetString("GuardTourMinMaxTimeError", resourceCulture);
            }
        }

        internal static string GuardTourMinRandomTimeError {
            get {
                return ResourceManager.GetString("GuardTourMinRandomTimeError", resourceCulture);
            }
        }

        internal static string GuardTourMinRandomTimeToolTipText {
            get {
                return ResourceManager.GetString("GuardTourMinRandomTimeToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourMonitorStateToolTipText {
            get {
                return ResourceManager.GetString("GuardTourMonitorStateToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourMultipleReaders {
            get {
                return ResourceManager.GetString("GuardTourMultipleReaders", resourceCulture);
            }
        }

        internal static string GuardTourNameToolTip {
            get {
                return ResourceManager.GetString("GuardTourNameToolTip", resourceCulture);
            }
        }

        internal static string GuardTourNameToolTipText {
            get {
                return ResourceManager.GetString("GuardTourNameToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourNoSchedule {
            get {
                return ResourceManager.GetString("GuardTourNoSchedule", resourceCulture);
            }
        }

        internal static string GuardTourNotFound {
            get {
                return ResourceManager.GetString("GuardTourNotFound", resourceCulture);
            }
        }

        internal static string GuardTourNotifyKeyToolTipText {
            get {
                return ResourceManager.GetString("GuardTourNotifyKeyToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourNumStopErrorsToolTipText {
            get {
                return ResourceManager.GetString("GuardTourNumStopErrorsToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourObjectIDToolTipText {
            get {
                return ResourceManager.GetString("GuardTourObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("GuardTourPartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourPartitionKeyToolTipText {
            get {
                return ResourceManager.GetString("GuardTourPartitionKeyToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourPercentCompleteToolTipText {
            get {
                return ResourceManager.GetString("GuardTourPercentCompleteToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourPersonnelIDToolTipText {
            get {
                return ResourceManager.GetString("GuardTourPersonnelIDToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourProtectedToolTipText {
            get {
                return ResourceManager.GetString("GuardTourProtectedToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourReader1InitiatesToolTipText {
            get {
                return ResourceManager.GetString("GuardTourReader1InitiatesToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourReader1ScheduleIDToolTipText {
            get {
                return ResourceManager.GetString("GuardTourReader1ScheduleIDToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourReader1ScheduleKeyToolTipText {
            get {
                return ResourceManager.GetString("GuardTourReader1ScheduleKeyToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourRejectReasons_MaxNumberToursExceeded {
            get {
                return ResourceManager.GetString("GuardTourRejectReasons_MaxNumberToursExceeded", resourceCulture);
            }
        }

        internal static string GuardTourRejectReasons_NoGuardAssigned {
            get {
                return ResourceManager.GetString("GuardTourRejectReasons_NoGuardAssigned", resourceCulture);
            }
        }

        internal static string GuardTourRejectReasons_ScheduleNotActive {
            get {
                return ResourceManager.GetString("GuardTourRejectReasons_ScheduleNotActive", resourceCulture);
            }
        }

        internal static string GuardTourRejectReasons_TourNotActive {
            get {
                return ResourceManager.GetString("GuardTourRejectReasons_TourNotActive", resourceCulture);
            }
        }

        internal static string GuardTourRejectReasons_TourNotEnabled {
            get {
                return ResourceManager.GetString("GuardTourRejectReasons_TourNotEnabled", resourceCulture);
            }
        }

        internal static string GuardTourRejectReasons_TourNotSuspended {
            get {
                return ResourceManager.GetString("GuardTourRejectReasons_TourNotSuspended", resourceCulture);
            }
        }

        internal static string GuardTourScheduleToolTip {
            get {
                return ResourceManager.GetString("GuardTourScheduleToolTip", resourceCulture);
            }
        }

        internal static string GuardTourScheduling {
            get {
                return ResourceManager.GetString("GuardTourScheduling", resourceCulture);
            }
        }

        internal static string GuardTourSchedulingDescription {
            get {
                return ResourceManager.GetString("GuardTourSchedulingDescription", resourceCulture);
            }
        }

        internal static string GuardTourSchedulingFormat {
            get {
                return ResourceManager.GetString("GuardTourSchedulingFormat", resourceCulture);
            }
        }

        internal static string GuardTourSchedulingObjectIDToolTipText {
            get {
                return ResourceManager.GetString("GuardTourSchedulingObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourState_Activate {
            get {
                return ResourceManager.GetString("GuardTourState_Activate", resourceCulture);
            }
        }

        internal static string GuardTourState_ActivateByStop {
            get {
                return ResourceManager.GetString("GuardTourState_ActivateByStop", resourceCulture);
            }
        }

        internal static string GuardTourState_ActivatedByStop {
            get {
                return ResourceManager.GetString("GuardTourState_ActivatedByStop", resourceCulture);
            }
        }

        internal static string GuardTourState_Cancel {
            get {
                return ResourceManager.GetString("GuardTourState_Cancel", resourceCulture);
            }
        }

        internal static string GuardTourState_Complete {
            get {
                return ResourceManager.GetString("GuardTourState_Complete", resourceCulture);
            }
        }

        internal static string GuardTourState_Disabled {
            get {
                return ResourceManager.GetString("GuardTourState_Disabled", resourceCulture);
            }
        }

        internal static string GuardTourState_Duress {
            get {
                return ResourceManager.GetString("GuardTourState_Duress", resourceCulture);
            }
        }

        internal static string GuardTourState_Enabled {
            get {
                return ResourceManager.GetString("GuardTourState_Enabled", resourceCulture);
            }
        }

        internal static string GuardTourState_None {
            get {
                return ResourceManager.GetString("GuardTourState_None", resourceCulture);
            }
        }

        internal static string GuardTourState_Resume {
            get {
                return ResourceManager.GetString("GuardTourState_Resume", resourceCulture);
            }
        }

        internal static string GuardTourState_Suspend {
            get {
                return ResourceManager.GetString("GuardTourState_Suspend", resourceCulture);
            }
        }

        internal static string GuardTourState_Unknown {
            get {
                return ResourceManager.GetString("GuardTourState_Unknown", resourceCulture);
            }
        }

        internal static string GuardTourStatus_Activated {
            get {
                return ResourceManager.GetString("GuardTourStatus_Activated", resourceCulture);
            }
        }

        internal static string GuardTourStatus_BeforeStarted {
            get {
                return ResourceManager.GetString("GuardTourStatus_BeforeStarted", resourceCulture);
            }
        }

        internal static string GuardTourStatus_Canceled {
            get {
                return ResourceManager.GetString("GuardTourStatus_Canceled", resourceCulture);
            }
        }

        internal static string GuardTourStatus_Completed {
            get {
                return ResourceManager.GetString("GuardTourStatus_Completed", resourceCulture);
            }
        }

        internal static string GuardTourStatus_CompletedEarly {
            get {
                return ResourceManager.GetString("GuardTourStatus_CompletedEarly", resourceCulture);
            }
        }

        internal static string GuardTourStatus_CompletedLate {
            get {
                return ResourceManager.GetString("GuardTourStatus_CompletedLate", resourceCulture);
            }
        }

        internal static string GuardTourStatus_CompletedWithErrors {
            get {
                return ResourceManager.GetString("GuardTourStatus_CompletedWithErrors", resourceCulture);
            }
        }

        internal static string GuardTourStatus_Duress {
            get {
                return ResourceManager.GetString("GuardTourStatus_Duress", resourceCulture);
            }
        }

        internal static string GuardTourStatus_Error {
            get {
                return ResourceManager.GetString("GuardTourStatus_Error", resourceCulture);
            }
        }

        internal static string GuardTourStatus_FailedToStart {
            get {
                return ResourceManager.GetString("GuardTourStatus_FailedToStart", resourceCulture);
            }
        }

        internal static string GuardTourStatus_Inactive {
            get {
                return ResourceManager.GetString("GuardTourStatus_Inactive", resourceCulture);
            }
        }

        internal static string GuardTourStatus_None {
            get {
                return ResourceManager.GetString("GuardTourStatus_None", resourceCulture);
            }
        }

        internal static string GuardTourStatus_NotCompletedOnTime {
            get {
                return ResourceManager.GetString("GuardTourStatus_NotCompletedOnTime", resourceCulture);
            }
        }

        internal static string GuardTourStatus_NotStartedOnTime {
            get {
                return ResourceManager.GetString("GuardTourStatus_NotStartedOnTime", resourceCulture);
            }
        }

        internal static string GuardTourStatus_OutOfSequence {
            get {
                return ResourceManager.GetString("GuardTourStatus_OutOfSequence", resourceCulture);
            }
        }

        internal static string GuardTourStatus_Resumed {
            get {
                return ResourceManager.GetString("GuardTourStatus_Resumed", resourceCulture);
            }
        }

        internal static string GuardTourStatus_StartedEarly {
            get {
                return ResourceManager.GetString("GuardTourStatus_StartedEarly", resourceCulture);
            }
        }

        internal static string GuardTourStatus_StartedLate {
            get {
                return ResourceManager.GetString("GuardTourStatus_StartedLate", resourceCulture);
            }
        }

        internal static string GuardTourStatus_StartedOnTime {
            get {
                return ResourceManager.GetString("GuardTourStatus_StartedOnTime", resourceCulture);
            }
        }

        internal static string GuardTourStatus_StopReachedLate {
            get {
                return ResourceManager.GetString("GuardTourStatus_StopReachedLate", resourceCulture);
            }
        }

        internal static string GuardTourStatus_Suspended {
            get {
                return ResourceManager.GetString("GuardTourStatus_Suspended", resourceCulture);
            }
        }

        internal static string GuardTourStatus_SuspendedTooLong {
            get {
                return ResourceManager.GetString("GuardTourStatus_SuspendedTooLong", resourceCulture);
            }
        }

        internal static string GuardTourStatus_Unknown {
            get {
                return ResourceManager.GetString("GuardTourStatus_Unknown", resourceCulture);
            }
        }

        internal static string GuardTourStop {
            get {
                return ResourceManager.GetString("GuardTourStop", resourceCulture);
            }
        }

        internal static string GuardTourStopDescription {
            get {
                return ResourceManager.GetString("GuardTourStopDescription", resourceCulture);
            }
        }

        internal static string GuardTourStopDescriptionToolTipText {
            get {
                return ResourceManager.GetString("GuardTourStopDescriptionToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourStopDeviceClassTypeToolTipText {
            get {
                return ResourceManager.GetString("GuardTourStopDeviceClassTypeToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourStopDeviceIDToolTipText {
            get {
                return ResourceManager.GetString("GuardTourStopDeviceIDToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourStopDeviceKeyToolTipText {
            get {
                return ResourceManager.GetString("GuardTourStopDeviceKeyToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourStopDeviceType_Door {
            get {
                return ResourceManager.GetString("GuardTourStopDeviceType_Door", resourceCulture);
            }
        }

        internal static string GuardTourStopDeviceType_DoorIn {
            get {
                return ResourceManager.GetString("GuardTourStopDeviceType_DoorIn", resourceCulture);
            }
        }

        internal static string GuardTourStopDeviceType_DoorInUsed {
            get {
                return ResourceManager.GetString("GuardTourStopDeviceType_DoorInUsed", resourceCulture);
            }
        }

        internal static string GuardTourStopDeviceType_DoorOut {
            get {
                return ResourceManager.GetString("GuardTourStopDeviceType_DoorOut", resourceCulture);
            }
        }

        internal static string GuardTourStopDeviceType_DoorOutUsed {
            get {
                return ResourceManager.GetString("GuardTourStopDeviceType_DoorOutUsed", resourceCulture);
            }
        }

        internal static string GuardTourStopDeviceType_Elevator {
            get {
                return ResourceManager.GetString("GuardTourStopDeviceType_Elevator", resourceCulture);
            }
        }

        internal static string GuardTourStopDeviceType_ElevatorFloor {
            get {
                return ResourceManager.GetString("GuardTourStopDeviceType_ElevatorFloor", resourceCulture);
            }
        }

        internal static string GuardTourStopDeviceType_ElevatorUsed {
            get {
                return ResourceManager.GetString("GuardTourStopDeviceType_ElevatorUsed", resourceCulture);
            }
        }

        internal static string GuardTourStopDeviceType_Input {
            get {
                return ResourceManager.GetString("GuardTourStopDeviceType_Input", resourceCulture);
            }
        }

        internal static string GuardTourStopDeviceType_InputDuress {
            get {
                return ResourceManager.GetString("GuardTourStopDeviceType_InputDuress", resourceCulture);
            }
        }

        internal static string GuardTourStopDeviceType_Unknown {
            get {
                return ResourceManager.GetString("GuardTourStopDeviceType_Unknown", resourceCulture);
            }
        }

        internal static string GuardTourStopDeviceTypeToolTipText {
            get {
                return ResourceManager.GetString("GuardTourStopDeviceTypeToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourStopDuressDeviceIDToolTipText {
            get {
                return ResourceManager.GetString("GuardTourStopDuressDeviceIDToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourStopDuressDeviceKeyToolTipText {
            get {
                return ResourceManager.GetString("GuardTourStopDuressDeviceKeyToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourStopGUIDToolTipText {
            get {
                return ResourceManager.GetString("GuardTourStopGUIDToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourStopInvalidMaxTime {
            get {
                return ResourceManager.GetString("GuardTourStopInvalidMaxTime", resourceCulture);
            }
        }

        internal static string GuardTourStopInvalidMinTime {
            get {
                return ResourceManager.GetString("GuardTourStopInvalidMinTime", resourceCulture);
            }
        }

        internal static string GuardTourStopLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("GuardTourStopLastModifiedByIDToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourStopLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("GuardTourStopLastModifiedTimeToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourStopMaxReached {
            get {
                return ResourceManager.GetString("GuardTourStopMaxReached", resourceCulture);
            }
        }

        internal static string GuardTourStopMaxStopTimeToolTipText {
            get {
                return ResourceManager.GetString("GuardTourStopMaxStopTimeToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourStopMinStopTimeToolTipText {
            get {
                return ResourceManager.GetString("GuardTourStopMinStopTimeToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourStopNameToolTipText {
            get {
                return ResourceManager.GetString("GuardTourStopNameToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourStopObjectIDToolTipText {
            get {
                return ResourceManager.GetString("GuardTourStopObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourStopOrderToolTipText {
            get {
                return ResourceManager.GetString("GuardTourStopOrderToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourStopPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("GuardTourStopPartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourStopPartitionKeyToolTipText {
            get {
                return ResourceManager.GetString("GuardTourStopPartitionKeyToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourStopState_Active {
            get {
                return ResourceManager.GetString("GuardTourStopState_Active", resourceCulture);
            }
        }

        internal static string GuardTourStopState_CheckedIn {
            get {
                return ResourceManager.GetString("GuardTourStopState_CheckedIn", resourceCulture);
            }
        }

        internal static string GuardTourStopState_Duress {
            get {
                return ResourceManager.GetString("GuardTourStopState_Duress", resourceCulture);
            }
        }

        internal static string GuardTourStopState_None {
            get {
                return ResourceManager.GetString("GuardTourStopState_None", resourceCulture);
            }
        }

        internal static string GuardTourStopState_Unknown {
            get {
                return ResourceManager.GetString("GuardTourStopState_Unknown", resourceCulture);
            }
        }

        internal static string GuardTourStopStateToolTipText {
            get {
                return ResourceManager.GetString("GuardTourStopStateToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourStopStatus_CheckedInEarly {
            get {
                return ResourceManager.GetString("GuardTourStopStatus_CheckedInEarly", resourceCulture);
            }
        }

        internal static string GuardTourStopStatus_CheckedInLate {
            get {
                return ResourceManager.GetString("GuardTourStopStatus_CheckedInLate", resourceCulture);
            }
        }

        internal static string GuardTourStopStatus_CheckedInOnTime {
            get {
                return ResourceManager.GetString("GuardTourStopStatus_CheckedInOnTime", resourceCulture);
            }
        }

        internal static string GuardTourStopStatus_Duress {
            get {
                return ResourceManager.GetString("GuardTourStopStatus_Duress", resourceCulture);
            }
        }

        internal static string GuardTourStopStatus_None {
            get {
                return ResourceManager.GetString("GuardTourStopStatus_None", resourceCulture);
            }
        }

        internal static string GuardTourStopStatus_NotReachedOnTime {
            get {
                return ResourceManager.GetString("GuardTourStopStatus_NotReachedOnTime", resourceCulture);
            }
        }

        internal static string GuardTourStopStatus_OutOfSequence {
            get {
                return ResourceManager.GetString("GuardTourStopStatus_OutOfSequence", resourceCulture);
            }
        }

        internal static string GuardTourStopStatus_Unknown {
            get {
                return ResourceManager.GetString("GuardTourStopStatus_Unknown", resourceCulture);
            }
        }

        internal static string GuardTourStopStatusToolTipText {
            get {
                return ResourceManager.GetString("GuardTourStopStatusToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourStopTourIDToolTipText {
            get {
                return ResourceManager.GetString("GuardTourStopTourIDToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourStopTourNameToolTipText {
            get {
                return ResourceManager.GetString("GuardTourStopTourNameToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourTemplateToolTipText {
            get {
                return ResourceManager.GetString("GuardTourTemplateToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourTimeZoneToolTipText {
            get {
                return ResourceManager.GetString("GuardTourTimeZoneToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourTourRunningToolTipText {
            get {
                return ResourceManager.GetString("GuardTourTourRunningToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourTourStateToolTipText {
            get {
                return ResourceManager.GetString("GuardTourTourStateToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourTourStatusToolTipText {
            get {
                return ResourceManager.GetString("GuardTourTourStatusToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourTourTypeToolTipText {
            get {
                return ResourceManager.GetString("GuardTourTourTypeToolTipText", resourceCulture);
            }
        }

        internal static string GuardTourType_Random {
            get {
                return ResourceManager.GetString("GuardTourType_Random", resourceCulture);
            }
        }

        internal static string GuardTourType_Sequential {
            get {
                return ResourceManager.GetString("GuardTourType_Sequential", resourceCulture);
            }
        }

        internal static string GuardTouTimeZoneObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("GuardTouTimeZoneObjectKeyToolTipText", resourceCulture);
            }
        }

        internal static string GUID {
            get {
                return ResourceManager.GetString("GUID", resourceCulture);
            }
        }

        internal static string GUIDRefToolTipText {
            get {
                return ResourceManager.GetString("GUIDRefToolTipText", resourceCulture);
            }
        }

        internal static string GUIDToolTipText {
            get {
                return ResourceManager.GetString("GUIDToolTipText", resourceCulture);
            }
        }

        internal static string HardwareAuditDescription {
            get {
                return ResourceManager.GetString("HardwareAuditDescription", resourceCulture);
            }
        }

        internal static string HardwareAuditEditIDToolTipText {
            get {
                return ResourceManager.GetString("HardwareAuditEditIDToolTipText", resourceCulture);
            }
        }

        internal static string HardwareAuditEditOperationToolTipText {
            get {
                return ResourceManager.GetString("HardwareAuditEditOperationToolTipText", resourceCulture);
            }
        }

        internal static string HardwareAuditEditTypeToolTipText {
            get {
                return ResourceManager.GetString("HardwareAuditEditTypeToolTipText", resourceCulture);
            }
        }

        internal static string HardwareAuditEnabled {
            get {
                return ResourceManager.GetString("HardwareAuditEnabled", resourceCulture);
            }
        }

        internal static string HardwareAuditEnabledBlocked {
            get {
                return ResourceManager.GetString("HardwareAuditEnabledBlocked", resourceCulture);
            }
        }

        internal static string HardwareAuditIntDataToolTipText {
            get {
                return ResourceManager.GetString("HardwareAuditIntDataToolTipText", resourceCulture);
            }
        }

        internal static string HardwareAuditObjectIDToolTipText {
            get {
                return ResourceManager.GetString("HardwareAuditObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string HardwareAuditReferenceObjectIDToolTipText {
            get {
                return ResourceManager.GetString("HardwareAuditReferenceObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string HardwareAuditReferenceObjectTypeToolTipText {
            get {
                return ResourceManager.GetString("HardwareAuditReferenceObjectTypeToolTipText", resourceCulture);
            }
        }

        internal static string HardwareAuditServerUTCToolTipText {
            get {
                return ResourceManager.GetString("HardwareAuditServerUTCToolTipText", resourceCulture);
            }
        }

        internal static string HardwareAuditStringDataToolTipText {
            get {
                return ResourceManager.GetString("HardwareAuditStringDataToolTipText", resourceCulture);
            }
        }

        internal static string HardwareAuditTimer {
            get {
                return ResourceManager.GetString("HardwareAuditTimer", resourceCulture);
            }
        }

        internal static string HardwareClass {
            get {
                return ResourceManager.GetString("HardwareClass", resourceCulture);
            }
        }

        internal static string HardwareDriver {
            get {
                return ResourceManager.GetString("HardwareDriver", resourceCulture);
            }
        }

        internal static string HardwareDriverAudit {
            get {
                return ResourceManager.GetString("HardwareDriverAudit", resourceCulture);
            }
        }

        internal static string HardwareDriverDescription {
            get {
                return ResourceManager.GetString("HardwareDriverDescription", resourceCulture);
            }
        }

        internal static string HardwareDriverDriverStatusTimeToolTipText {
            get {
                return ResourceManager.GetString("HardwareDriverDriverStatusTimeToolTipText", resourceCulture);
            }
        }

        internal static string HardwareDriverDriverStatusToolTipText {
            get {
                return ResourceManager.GetString("HardwareDriverDriverStatusToolTipText", resourceCulture);
            }
        }

        internal static string HardwareDriverDriverTypeToolTipText {
            get {
                return ResourceManager.GetString("HardwareDriverDriverTypeToolTipText", resourceCulture);
            }
        }

        internal static string HardwareDriverObjectIDToolTipText {
            get {
                return ResourceManager.GetString("HardwareDriverObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string HardwareFolder {
            get {
                return ResourceManager.GetString("HardwareFolder", resourceCulture);
            }
        }

        internal static string HardwareFolderDescription {
            get {
                return ResourceManager.GetString("HardwareFolderDescription", resourceCulture);
            }
        }

        internal static string HardwareFolderDescriptionToolTipText {
            get {
                return ResourceManager.GetString("HardwareFolderDescriptionToolTipText", resourceCulture);
            }
        }

        internal static string HardwareFolderGUIDToolTipText {
            get {
                return ResourceManager.GetString("HardwareFolderGUIDToolTipText", resourceCulture);
            }
        }

        internal static string HardwareFolderLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("HardwareFolderLastModifiedByIDToolTipText", resourceCulture);
            }
        }

        internal static string HardwareFolderLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("HardwareFolderLastModifiedTimeToolTipText", resourceCulture);
            }
        }

        internal static string HardwareFolderNameToolTipText {
            get {
                return ResourceManager.GetString("HardwareFolderNameToolTipText", resourceCulture);
            }
        }

        internal static string HardwareFolderObjectIDToolTipText {
            get {
                return ResourceManager.GetString("HardwareFolderObjectIDToolTipText", resourceCulture);
            }
        }

        internal static string HardwareFolderObjectKey {
            get {
                return ResourceManager.GetString("HardwareFolderObjectKey", resourceCulture);
            }
        }

        internal static string HardwareFolderObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("HardwareFolderObjectKeyToolTipText", resourceCulture);
            }
        }

        internal static string HardwareFolderPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("HardwareFolderPartitionIDToolTipText", resourceCulture);
            }
        }

        internal static string HardwareFolderProtectedToolTipText {
            get {
                return ResourceManager.GetString("HardwareFolderProtectedToolTipText", resourceCulture);
            }
        }

        internal static string HardwareFolderTemplateToolTipText {
            get {
                return ResourceManager.GetString("HardwareFolderTemplateToolTipText", resourceCulture);
            }
        }

        internal static string HardwareNotSupportedInOracle {
            get {
                return ResourceManager.GetString("HardwareNotSupportedInOracle", resourceCulture);
            }
        }

        internal static string HardwareStatus {
            get {
                return ResourceManager.GetString("HardwareStatus", resourceCulture);
            }
        }

        internal static string HasApprovalRule {
            get {
                return ResourceManager.GetString("HasApprovalRule", resourceCulture);
            }
        }

        internal static string HasReviewerRule {
            get {
                return ResourceManager.GetString("HasReviewerRule", resourceCulture);
            }
        }

        internal static string Height {
            get {
                return ResourceManager.GetString("Height", resourceCulture);
            }
        }

        internal static string HighAssuranceGUID {
            get {
                return ResourceManager.GetString("HighAssuranceGUID", resourceCulture);
            }
        }

        internal static string HighAssuranceGUIDToolTipText {
            get {
                return ResourceManager.GetString("HighAssuranceGUIDToolTipText", resourceCulture);
            }
        }

        internal static string HighAssuranceOperationMode {
            get {
                return ResourceManager.GetString("HighAssuranceOperationMode", resourceCulture);
            }
        }

        internal static string HighAssuranceOperationModeStatus {
            get {
                return ResourceManager.GetString("HighAssuranceOperationModeStatus", resourceCulture);
            }
        }

        internal static string HighAssuranceOperationModeStatusToolTipText {
            get {
                return ResourceManager.GetString("HighAssuranceOperationModeStatusToolTipText", resourceCulture);
            }
        }

        internal static string HighAssuranceOperationModeToolTipText {
            get {
                return ResourceManager.GetString("HighAssuranceOperationModeToolTipText", resourceCulture);
            }
        }

        internal static string HighAssuranceOperationModeType_ElevatedSecure {
            get {
                return ResourceManager.GetString("HighAssuranceOperationModeType_ElevatedSecure", resourceCulture);
            }
        }

        internal static string HighAssuranceOperationModeType_Normal {
            get {
                return ResourceManager.GetString("HighAssuranceOperationModeType_Normal", resourceCulture);
            }
        }

        internal static string HighAssuranceOperationModeType_Unknown {
            get {
                return ResourceManager.GetString("HighAssuranceOperationModeType_Unknown", resourceCulture);
            }
        }

        internal static string HighAssuranceOperationModeType_UpdateDisabled {
            get {
                return ResourceManager.GetString("HighAssuranceOperationModeType_UpdateDisabled", resourceCulture);
            }
        }

        internal static string HighLightQualifier {
            get {
                return ResourceManager.GetString("HighLightQualifier", resourceCulture);
            }
        }

        internal static string HMAC {
            get {
                return ResourceManager.GetString("HMAC", resourceCulture);
            }
        }

        internal static string HolidayGroupId {
            get {
                return ResourceManager.GetString("HolidayGroupId", resourceCulture);
            }
        }

        internal static string HolidayGroupObjectKey {
            get {
                return ResourceManager.GetString("HolidayGroupObjectKey", resourceCulture);
            }
        }

        internal static string HolidayGroupObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("HolidayGroupObjectKeyToolTipText", resourceCulture);
            }
        }
    }
}
