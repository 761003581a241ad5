namespace LanneDex.NextGen.Common.SecurityObjectDefinitions.Properties {
    internal partial class Resources {

        internal static string ReaderKeyPadUsed_KeyPadOnly {
            get {
                return ResourceManager.GetString("ReaderKeyPadUsed_KeyPadOnly", resourceCulture);
            }
        }

        internal static string ReaderKeyPadUsed_None {
            get {
                return ResourceManager.GetString("ReaderKeyPadUsed_None", resourceCulture);
            }
        }

        internal static string ReaderKeyPadUsed_Unknown {
            get {
                return ResourceManager.GetString("ReaderKeyPadUsed_Unknown", resourceCulture);
            }
        }

        internal static string ReaderKPSlotIndexHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderKPSlotIndexHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderKPSlotIndexHelpText {
            get {
                return ResourceManager.GetString("ReaderKPSlotIndexHelpText", resourceCulture);
            }
        }

        internal static string ReaderKPSlotIndexToolTipText {
            get {
                return ResourceManager.GetString("ReaderKPSlotIndexToolTipText", resourceCulture);
            }
        }

        internal static string ReaderLastModifiedTimeHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderLastModifiedTimeHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderLastModifiedTimeHelpText {
            get {
                return ResourceManager.GetString("ReaderLastModifiedTimeHelpText", resourceCulture);
            }
        }

        internal static string ReaderLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("ReaderLastModifiedTimeToolTipText", resourceCulture);
            }
        }

        internal static string ReaderLEDConfigType_Norm1Off2Off {
            get {
                return ResourceManager.GetString("ReaderLEDConfigType_Norm1Off2Off", resourceCulture);
            }
        }

        internal static string ReaderLEDConfigType_Norm1Off2On {
            get {
                return ResourceManager.GetString("ReaderLEDConfigType_Norm1Off2On", resourceCulture);
            }
        }

        internal static string ReaderLEDConfigType_Norm1On2Off {
            get {
                return ResourceManager.GetString("ReaderLEDConfigType_Norm1On2Off", resourceCulture);
            }
        }

        internal static string ReaderLEDConfigType_Norm1On2On {
            get {
                return ResourceManager.GetString("ReaderLEDConfigType_Norm1On2On", resourceCulture);
            }
        }

        internal static string ReaderLEDConfigType_Unknown {
            get {
                return ResourceManager.GetString("ReaderLEDConfigType_Unknown", resourceCulture);
            }
        }

        internal static string ReaderLEDControllLineHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderLEDControllLineHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderLEDControllLineHelpText {
            get {
                return ResourceManager.GetString("ReaderLEDControllLineHelpText", resourceCulture);
            }
        }

        internal static string ReaderLEDControllLineToolTipText {
            get {
                return ResourceManager.GetString("ReaderLEDControllLineToolTipText", resourceCulture);
            }
        }

        internal static string ReaderModules {
            get {
                return ResourceManager.GetString("ReaderModules", resourceCulture);
            }
        }

        internal static string ReaderNameHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderNameHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderNameHelpText {
            get {
                return ResourceManager.GetString("ReaderNameHelpText", resourceCulture);
            }
        }

        internal static string ReaderNameToolTipText {
            get {
                return ResourceManager.GetString("ReaderNameToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOnlineStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderOnlineStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderOnlineStatusHelpText {
            get {
                return ResourceManager.GetString("ReaderOnlineStatusHelpText", resourceCulture);
            }
        }

        internal static string ReaderOnlineStatusToolTipText {
            get {
                return ResourceManager.GetString("ReaderOnlineStatusToolTipText", resourceCulture);
            }
        }

        internal static string ReaderOrKeypad {
            get {
                return ResourceManager.GetString("ReaderOrKeypad", resourceCulture);
            }
        }

        internal static string ReaderPINLengthHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderPINLengthHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderPINLengthHelpText {
            get {
                return ResourceManager.GetString("ReaderPINLengthHelpText", resourceCulture);
            }
        }

        internal static string ReaderPINLengthToolTipText {
            get {
                return ResourceManager.GetString("ReaderPINLengthToolTipText", resourceCulture);
            }
        }

        internal static string ReaderPinRequiredStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderPinRequiredStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderPinRequiredStatusHelpText {
            get {
                return ResourceManager.GetString("ReaderPinRequiredStatusHelpText", resourceCulture);
            }
        }

        internal static string ReaderPinRequiredStatusToolTipText {
            get {
                return ResourceManager.GetString("ReaderPinRequiredStatusToolTipText", resourceCulture);
            }
        }

        internal static string ReaderPinRequirement_CardAndPINRequired {
            get {
                return ResourceManager.GetString("ReaderPinRequirement_CardAndPINRequired", resourceCulture);
            }
        }

        internal static string ReaderPinRequirement_NotRequired {
            get {
                return ResourceManager.GetString("ReaderPinRequirement_NotRequired", resourceCulture);
            }
        }

        internal static string ReaderPinRequirement_PINOnly {
            get {
                return ResourceManager.GetString("ReaderPinRequirement_PINOnly", resourceCulture);
            }
        }

        internal static string ReaderPinRequirement_Unknown {
            get {
                return ResourceManager.GetString("ReaderPinRequirement_Unknown", resourceCulture);
            }
        }

        internal static string ReaderReaderActiveStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderReaderActiveStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderReaderActiveStatusHelpText {
            get {
                return ResourceManager.GetString("ReaderReaderActiveStatusHelpText", resourceCulture);
            }
        }

        internal static string ReaderReaderActiveStatusToolTipText {
            get {
                return ResourceManager.GetString("ReaderReaderActiveStatusToolTipText", resourceCulture);
            }
        }

        internal static string ReaderReaderDirectionHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderReaderDirectionHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderReaderDirectionHelpText {
            get {
                return ResourceManager.GetString("ReaderReaderDirectionHelpText", resourceCulture);
            }
        }

        internal static string ReaderReaderDirectionToolTipText {
            get {
                return ResourceManager.GetString("ReaderReaderDirectionToolTipText", resourceCulture);
            }
        }

        internal static string ReaderReaderTypeHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderReaderTypeHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderReaderTypeHelpText {
            get {
                return ResourceManager.GetString("ReaderReaderTypeHelpText", resourceCulture);
            }
        }

        internal static string ReaderReaderTypeToolTipText {
            get {
                return ResourceManager.GetString("ReaderReaderTypeToolTipText", resourceCulture);
            }
        }

        internal static string ReaderReverseReadHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderReverseReadHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderReverseReadHelpText {
            get {
                return ResourceManager.GetString("ReaderReverseReadHelpText", resourceCulture);
            }
        }

        internal static string ReaderReverseReadToolTipText {
            get {
                return ResourceManager.GetString("ReaderReverseReadToolTipText", resourceCulture);
            }
        }

        internal static string ReaderSlotIndexHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderSlotIndexHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderSlotIndexHelpText {
            get {
                return ResourceManager.GetString("ReaderSlotIndexHelpText", resourceCulture);
            }
        }

        internal static string ReaderSlotIndexToolTipText {
            get {
                return ResourceManager.GetString("ReaderSlotIndexToolTipText", resourceCulture);
            }
        }

        internal static string ReaderStatusMessageHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderStatusMessageHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderStatusMessageHelpText {
            get {
                return ResourceManager.GetString("ReaderStatusMessageHelpText", resourceCulture);
            }
        }

        internal static string ReaderStatusMessageToolTipText {
            get {
                return ResourceManager.GetString("ReaderStatusMessageToolTipText", resourceCulture);
            }
        }

        internal static string ReaderTamperStatusHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderTamperStatusHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderTamperStatusHelpText {
            get {
                return ResourceManager.GetString("ReaderTamperStatusHelpText", resourceCulture);
            }
        }

        internal static string ReaderTamperStatusToolTipText {
            get {
                return ResourceManager.GetString("ReaderTamperStatusToolTipText", resourceCulture);
            }
        }

        internal static string ReaderThenKeypad {
            get {
                return ResourceManager.GetString("ReaderThenKeypad", resourceCulture);
            }
        }

        internal static string ReaderTimeOutHelpKeyword {
            get {
                return ResourceManager.GetString("ReaderTimeOutHelpKeyword", resourceCulture);
            }
        }

        internal static string ReaderTimeOutHelpText {
            get {
                return ResourceManager.GetString("ReaderTimeOutHelpText", resourceCulture);
            }
        }

        internal static string ReaderTimeOutToolTipText {
            get {
                return ResourceManager.GetString("ReaderTimeOutToolTipText", resourceCulture);
            }
        }

        internal static string ReaderType {
            get {
                return ResourceManager.GetString("ReaderType", resourceCulture);
            }
        }

        internal static string ReaderTypes_A100 {
            get {
                return ResourceManager.GetString("ReaderTypes_A100", resourceCulture);
            }
        }

        internal static string ReaderTypes_AperioGeneric {
            get {
                return ResourceManager.GetString("ReaderTypes_AperioGeneric", resourceCulture);
            }
        }

        internal static string ReaderTypes_AS100 {
            get {
                return ResourceManager.GetString("ReaderTypes_AS100", resourceCulture);
            }
        }

        internal static string ReaderTypes_BLE {
            get {
                return ResourceManager.GetString("ReaderTypes_BLE", resourceCulture);
            }
        }

        internal static string ReaderTypes_C100 {
            get {
                return ResourceManager.GetString("ReaderTypes_C100", resourceCulture);
            }
        }

        internal static string ReaderTypes_DirectConnectWiegand {
            get {
                return ResourceManager.GetString("ReaderTypes_DirectConnectWiegand", resourceCulture);
            }
        }

        internal static string ReaderTypes_DirectConnecWiegand {
            get {
                return ResourceManager.GetString("ReaderTypes_DirectConnecWiegand", resourceCulture);
            }
        }

        internal static string ReaderTypes_E100 {
            get {
                return ResourceManager.GetString("ReaderTypes_E100", resourceCulture);
            }
        }

        internal static string ReaderTypes_H100 {
            get {
                return ResourceManager.GetString("ReaderTypes_H100", resourceCulture);
            }
        }

        internal static string ReaderTypes_IN100v3 {
            get {
                return ResourceManager.GetString("ReaderTypes_IN100v3", resourceCulture);
            }
        }

        internal static string ReaderTypes_Incepta {
            get {
                return ResourceManager.GetString("ReaderTypes_Incepta", resourceCulture);
            }
        }

        internal static string ReaderTypes_K100 {
            get {
                return ResourceManager.GetString("ReaderTypes_K100", resourceCulture);
            }
        }

        internal static string ReaderTypes_KS100 {
            get {
                return ResourceManager.GetString("ReaderTypes_KS100", resourceCulture);
            }
        }

        internal static string ReaderTypes_L100 {
            get {
                return ResourceManager.GetString("ReaderTypes_L100", resourceCulture);
            }
        }

        internal static string ReaderTypes_M100 {
            get {
                return ResourceManager.GetString("ReaderTypes_M100", resourceCulture);
            }
        }

        internal static string ReaderTypes_MRM {
            get {
                return ResourceManager.GetString("ReaderTypes_MRM", resourceCulture);
            }
        }

        internal static string ReaderTypes_Osdp {
            get {
                return ResourceManager.GetString("ReaderTypes_Osdp", resourceCulture);
            }
        }

        internal static string ReaderTypes_Profile_V_N2_Mortise {
            get {
                return ResourceManager.GetString("ReaderTypes_Profile_V_N2_Mortise", resourceCulture);
            }
        }

        internal static string ReaderTypes_R100 {
            get {
                return ResourceManager.GetString("ReaderTypes_R100", resourceCulture);
            }
        }

        internal static string ReaderTypes_RM {
            get {
                return ResourceManager.GetString("ReaderTypes_RM", resourceCulture);
            }
        }

        internal static string ReaderTypes_SchlageWireless {
            get {
                return ResourceManager.GetString("ReaderTypes_SchlageWireless", resourceCulture);
            }
        }

        internal static string ReaderTypes_Touchscreen {
            get {
                return ResourceManager.GetString("ReaderTypes_Touchscreen", resourceCulture);
            }
        }

        internal static string ReaderTypes_TwoPortEnhancedRM {
            get {
                return ResourceManager.GetString("ReaderTypes_TwoPortEnhancedRM", resourceCulture);
            }
        }

        internal static string ReaderTypes_Unknown {
            get {
                return ResourceManager.GetString("ReaderTypes_Unknown", resourceCulture);
            }
        }

        internal static string ReadOnlyPersistence {
            get {
                return ResourceManager.GetString("ReadOnlyPersistence", resourceCulture);
            }
        }

        internal static string ReconnectRetryPeriod {
            get {
                return ResourceManager.GetString("ReconnectRetryPeriod", resourceCulture);
            }
        }

        internal static string ReconnectRetryPeriodString {
            get {
                return ResourceManager.GetString("ReconnectRetryPeriodString", resourceCulture);
            }
        }

        internal static string Record {
            get {
                return ResourceManager.GetString("Record", resourceCulture);
            }
        }

        internal static string Recorded {
            get {
                return ResourceManager.GetString("Recorded", resourceCulture);
            }
        }

        internal static string Recording {
            get {
                return ResourceManager.GetString("Recording", resourceCulture);
            }
        }

        internal static string RedialReconnDelay {
            get {
                return ResourceManager.GetString("RedialReconnDelay", resourceCulture);
            }
        }

        internal static string Reject {
            get {
                return ResourceManager.GetString("Reject", resourceCulture);
            }
        }

        internal static string RejectDuress {
            get {
                return ResourceManager.GetString("RejectDuress", resourceCulture);
            }
        }

        internal static string RejectNoEscort {
            get {
                return ResourceManager.GetString("RejectNoEscort", resourceCulture);
            }
        }

        internal static string RejectNoPIN {
            get {
                return ResourceManager.GetString("RejectNoPIN", resourceCulture);
            }
        }

        internal static string RejectNotTime {
            get {
                return ResourceManager.GetString("RejectNotTime", resourceCulture);
            }
        }

        internal static string RejectUnknown {
            get {
                return ResourceManager.GetString("RejectUnknown", resourceCulture);
            }
        }

        internal static string RejectUnknownPIN {
            get {
                return ResourceManager.GetString("RejectUnknownPIN", resourceCulture);
            }
        }

        internal static string RejectVisitor {
            get {
                return ResourceManager.GetString("RejectVisitor", resourceCulture);
            }
        }

        internal static string RelatedObjectID {
            get {
                return ResourceManager.GetString("RelatedObjectID", resourceCulture);
            }
        }

        internal static string RelatedObjectType {
            get {
                return ResourceManager.GetString("RelatedObjectType", resourceCulture);
            }
        }

        internal static string RelockAfterOpen {
            get {
                return ResourceManager.GetString("RelockAfterOpen", resourceCulture);
            }
        }

        internal static string RelockExpiration {
            get {
                return ResourceManager.GetString("RelockExpiration", resourceCulture);
            }
        }

        internal static string RemotePhoneHostModemPhoneNumberToolTipText {
            get {
                return ResourceManager.GetString("RemotePhoneHostModemPhoneNumberToolTipText", resourceCulture);
            }
        }

        internal static string RemotePort {
            get {
                return ResourceManager.GetString("RemotePort", resourceCulture);
            }
        }

        internal static string Requested {
            get {
                return ResourceManager.GetString("Requested", resourceCulture);
            }
        }

        internal static string RequestToExit {
            get {
                return ResourceManager.GetString("RequestToExit", resourceCulture);
            }
        }

        internal static string RequireManualActionInstructions {
            get {
                return ResourceManager.GetString("RequireManualActionInstructions", resourceCulture);
            }
        }

        internal static string ResetAll {
            get {
                return ResourceManager.GetString("ResetAll", resourceCulture);
            }
        }

        internal static string ResetComm {
            get {
                return ResourceManager.GetString("ResetComm", resourceCulture);
            }
        }

        internal static string ResetEventList {
            get {
                return ResourceManager.GetString("ResetEventList", resourceCulture);
            }
        }

        internal static string Resolution {
            get {
                return ResourceManager.GetString("Resolution", resourceCulture);
            }
        }

        internal static string Resumed {
            get {
                return ResourceManager.GetString("Resumed", resourceCulture);
            }
        }

        internal static string ReverseRead {
            get {
                return ResourceManager.GetString("ReverseRead", resourceCulture);
            }
        }

        internal static string ReverseReadBad {
            get {
                return ResourceManager.GetString("ReverseReadBad", resourceCulture);
            }
        }

        internal static string ReverseReadDuress {
            get {
                return ResourceManager.GetString("ReverseReadDuress", resourceCulture);
            }
        }

        internal static string ReverseReadGood {
            get {
                return ResourceManager.GetString("ReverseReadGood", resourceCulture);
            }
        }

        internal static string ReverseReadIgnored {
            get {
                return ResourceManager.GetString("ReverseReadIgnored", resourceCulture);
            }
        }

        internal static string ReverseReadMustUse {
            get {
                return ResourceManager.GetString("ReverseReadMustUse", resourceCulture);
            }
        }

        internal static string ReverseReadType_ReverseReadBad {
            get {
                return ResourceManager.GetString("ReverseReadType_ReverseReadBad", resourceCulture);
            }
        }

        internal static string ReverseReadType_ReverseReadDuress {
            get {
                return ResourceManager.GetString("ReverseReadType_ReverseReadDuress", resourceCulture);
            }
        }

        internal static string ReverseReadType_ReverseReadGood {
            get {
                return ResourceManager.GetString("ReverseReadType_ReverseReadGood", resourceCulture);
            }
        }

        internal static string ReverseReadType_ReverseReadIgnored {
            get {
                return ResourceManager.GetString("ReverseReadType_ReverseReadIgnored", resourceCulture);
            }
        }

        internal static string ReverseReadType_Unknown {
            get {
                return ResourceManager.GetString("ReverseReadType_Unknown", resourceCulture);
            }
        }

        internal static string ReverseSenseOfInput {
            get {
                return ResourceManager.GetString("ReverseSenseOfInput", resourceCulture);
            }
        }

        internal static string ReverseTrackEntranceReaderDisabled {
            get {
                return ResourceManager.GetString("ReverseTrackEntranceReaderDisabled", resourceCulture);
            }
        }

        internal static string ReverseTrackEntranceReaderEnabled {
            get {
                return ResourceManager.GetString("ReverseTrackEntranceReaderEnabled", resourceCulture);
            }
        }

        internal static string ReverseTrackExitReaderDisabled {
            get {
                return ResourceManager.GetString("ReverseTrackExitReaderDisabled", resourceCulture);
            }
        }

        internal static string ReverseTrackExitReaderEnabled {
            get {
                return ResourceManager.GetString("ReverseTrackExitReaderEnabled", resourceCulture);
            }
        }

        internal static string ReverseTrackLocked {
            get {
                return ResourceManager.GetString("ReverseTrackLocked", resourceCulture);
            }
        }

        internal static string ReverseTrackRexDisabled {
            get {
                return ResourceManager.GetString("ReverseTrackRexDisabled", resourceCulture);
            }
        }

        internal static string ReverseTrackRexEnabled {
            get {
                return ResourceManager.GetString("ReverseTrackRexEnabled", resourceCulture);
            }
        }

        internal static string ReverseTrackUnlocked {
            get {
                return ResourceManager.GetString("ReverseTrackUnlocked", resourceCulture);
            }
        }

        internal static string ReversibleRead {
            get {
                return ResourceManager.GetString("ReversibleRead", resourceCulture);
            }
        }

        internal static string RevTrack {
            get {
                return ResourceManager.GetString("RevTrack", resourceCulture);
            }
        }

        internal static string RevTrackFast {
            get {
                return ResourceManager.GetString("RevTrackFast", resourceCulture);
            }
        }

        internal static string RevTrackSlow {
            get {
                return ResourceManager.GetString("RevTrackSlow", resourceCulture);
            }
        }

        internal static string RexDisabled {
            get {
                return ResourceManager.GetString("RexDisabled", resourceCulture);
            }
        }

        internal static string RexEnabled {
            get {
                return ResourceManager.GetString("RexEnabled", resourceCulture);
            }
        }

        internal static string RJ45PortStatus_Disabled {
            get {
                return ResourceManager.GetString("RJ45PortStatus_Disabled", resourceCulture);
            }
        }

        internal static string RJ45PortStatus_Enabled {
            get {
                return ResourceManager.GetString("RJ45PortStatus_Enabled", resourceCulture);
            }
        }

        internal static string RJ45PortStatus_Unknown {
            get {
                return ResourceManager.GetString("RJ45PortStatus_Unknown", resourceCulture);
            }
        }

        internal static string RM {
            get {
                return ResourceManager.GetString("RM", resourceCulture);
            }
        }

        internal static string RMLCDMessage {
            get {
                return ResourceManager.GetString("RMLCDMessage", resourceCulture);
            }
        }

        internal static string RMReaderLCDMessageSetMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageSetMaintenanceModeToolTipText", resourceCulture);
            }
        }

        internal static string RmtModemAnswerDelay {
            get {
                return ResourceManager.GetString("RmtModemAnswerDelay", resourceCulture);
            }
        }

        internal static string RmtModemInitString {
            get {
                return ResourceManager.GetString("RmtModemInitString", resourceCulture);
            }
        }

        internal static string RmtModemREspWait {
            get {
                return ResourceManager.GetString("RmtModemREspWait", resourceCulture);
            }
        }

        internal static string RmtModemStatusCheck {
            get {
                return ResourceManager.GetString("RmtModemStatusCheck", resourceCulture);
            }
        }

        internal static string RTE {
            get {
                return ResourceManager.GetString("RTE", resourceCulture);
            }
        }

        internal static string RTE1 {
            get {
                return ResourceManager.GetString("RTE1", resourceCulture);
            }
        }

        internal static string RTE2 {
            get {
                return ResourceManager.GetString("RTE2", resourceCulture);
            }
        }

        internal static string RTEID {
            get {
                return ResourceManager.GetString("RTEID", resourceCulture);
            }
        }

        internal static string RTEObjectKey {
            get {
                return ResourceManager.GetString("RTEObjectKey", resourceCulture);
            }
        }

        internal static string Schedule {
            get {
                return ResourceManager.GetString("Schedule", resourceCulture);
            }
        }

        internal static string ScheduleDialInterval {
            get {
                return ResourceManager.GetString("ScheduleDialInterval", resourceCulture);
            }
        }

        internal static string ScheduleID {
            get {
                return ResourceManager.GetString("ScheduleID", resourceCulture);
            }
        }

        internal static string Schedules {
            get {
                return ResourceManager.GetString("Schedules", resourceCulture);
            }
        }

        internal static string SecondaryCommID {
            get {
                return ResourceManager.GetString("SecondaryCommID", resourceCulture);
            }
        }

        internal static string SecondaryCommMethodObject {
            get {
                return ResourceManager.GetString("SecondaryCommMethodObject", resourceCulture);
            }
        }

        internal static string SecondaryControllerID {
            get {
                return ResourceManager.GetString("SecondaryControllerID", resourceCulture);
            }
        }

        internal static string SecondaryOffline {
            get {
                return ResourceManager.GetString("SecondaryOffline", resourceCulture);
            }
        }

        internal static string SecondaryOnline {
            get {
                return ResourceManager.GetString("SecondaryOnline", resourceCulture);
            }
        }

        internal static string SecondaryRelayID {
            get {
                return ResourceManager.GetString("SecondaryRelayID", resourceCulture);
            }
        }

        internal static string SecondaryRelayObjectKey {
            get {
                return ResourceManager.GetString("SecondaryRelayObjectKey", resourceCulture);
            }
        }

        internal static string Secure {
            get {
                return ResourceManager.GetString("Secure", resourceCulture);
            }
        }

        internal static string SequenceNumber {
            get {
                return ResourceManager.GetString("SequenceNumber", resourceCulture);
            }
        }

        internal static string Server_Alarm01 {
            get {
                return ResourceManager.GetString("Server_Alarm01", resourceCulture);
            }
        }

        internal static string Server_Alarm10 {
            get {
                return ResourceManager.GetString("Server_Alarm10", resourceCulture);
            }
        }

        internal static string Server_Alarm16 {
            get {
                return ResourceManager.GetString("Server_Alarm16", resourceCulture);
            }
        }

        internal static string ServerActionEnum {
            get {
                return ResourceManager.GetString("ServerActionEnum", resourceCulture);
            }
        }

        internal static string ServerActionType_FrameRateAdj {
            get {
                return ResourceManager.GetString("ServerActionType_FrameRateAdj", resourceCulture);
            }
        }

        internal static string ServerActionType_TimeSync {
            get {
                return ResourceManager.GetString("ServerActionType_TimeSync", resourceCulture);
            }
        }

        internal static string ServerAlarmEnum {
            get {
                return ResourceManager.GetString("ServerAlarmEnum", resourceCulture);
            }
        }

        internal static string ServerAlarmType_Server_Alarm01 {
            get {
                return ResourceManager.GetString("ServerAlarmType_Server_Alarm01", resourceCulture);
            }
        }

        internal static string ServerAlarmType_Server_Alarm10 {
            get {
                return ResourceManager.GetString("ServerAlarmType_Server_Alarm10", resourceCulture);
            }
        }

        internal static string ServerAlarmType_Server_Alarm16 {
            get {
                return ResourceManager.GetString("ServerAlarmType_Server_Alarm16", resourceCulture);
            }
        }

        internal static string ServerID {
            get {
                return ResourceManager.GetString("ServerID", resourceCulture);
            }
        }

        internal static string ServerName {
            get {
                return ResourceManager.GetString("ServerName", resourceCulture);
            }
        }

        internal static string SetAddress {
            get {
                return ResourceManager.GetString("SetAddress", resourceCulture);
            }
        }

        internal static string ShareName {
            get {
                return ResourceManager.GetString("ShareName", resourceCulture);
            }
        }

        internal static string Short {
            get {
                return ResourceManager.GetString("Short", resourceCulture);
            }
        }

        internal static string ShortedLoop {
            get {
                return ResourceManager.GetString("ShortedLoop", resourceCulture);
            }
        }

        internal static string ShowText {
            get {
                return ResourceManager.GetString("ShowText", resourceCulture);
            }
        }

        internal static string ShuntCancelDisable {
            get {
                return ResourceManager.GetString("ShuntCancelDisable", resourceCulture);
            }
        }

        internal static string ShuntDSMOnRTE {
            get {
                return ResourceManager.GetString("ShuntDSMOnRTE", resourceCulture);
            }
        }

        internal static string Shunted {
            get {
                return ResourceManager.GetString("Shunted", resourceCulture);
            }
        }

        internal static string ShuntedBySchedule {
            get {
                return ResourceManager.GetString("ShuntedBySchedule", resourceCulture);
            }
        }

        internal static string ShuntedStatus {
            get {
                return ResourceManager.GetString("ShuntedStatus", resourceCulture);
            }
        }

        internal static string ShuntExpirationRelay {
            get {
                return ResourceManager.GetString("ShuntExpirationRelay", resourceCulture);
            }
        }

        internal static string ShuntExpirationRelayID {
            get {
                return ResourceManager.GetString("ShuntExpirationRelayID", resourceCulture);
            }
        }

        internal static string ShuntExpirationRelayObjectKey {
            get {
                return ResourceManager.GetString("ShuntExpirationRelayObjectKey", resourceCulture);
            }
        }

        internal static string ShuntExpRelayDateTime {
            get {
                return ResourceManager.GetString("ShuntExpRelayDateTime", resourceCulture);
            }
        }

        internal static string ShuntExpRelayTime {
            get {
                return ResourceManager.GetString("ShuntExpRelayTime", resourceCulture);
            }
        }

        internal static string ShuntTime {
            get {
                return ResourceManager.GetString("ShuntTime", resourceCulture);
            }
        }

        internal static string Signature {
            get {
                return ResourceManager.GetString("Signature", resourceCulture);
            }
        }

        internal static string SilenceEqualsCommFailInterval {
            get {
                return ResourceManager.GetString("SilenceEqualsCommFailInterval", resourceCulture);
            }
        }

        internal static string SilenceIsCommFailInterval {
            get {
                return ResourceManager.GetString("SilenceIsCommFailInterval", resourceCulture);
            }
        }

        internal static string SimplexServiceTroubleStatus {
            get {
                return ResourceManager.GetString("SimplexServiceTroubleStatus", resourceCulture);
            }
        }

        internal static string SingleController {
            get {
                return ResourceManager.GetString("SingleController", resourceCulture);
            }
        }

        internal static string SingleParallelNO1K {
            get {
                return ResourceManager.GetString("SingleParallelNO1K", resourceCulture);
            }
        }

        internal static string SingleSeries10KNC {
            get {
                return ResourceManager.GetString("SingleSeries10KNC", resourceCulture);
            }
        }

        internal static string SingleSeries10KNO {
            get {
                return ResourceManager.GetString("SingleSeries10KNO", resourceCulture);
            }
        }

        internal static string SingleSeries5KNC {
            get {
                return ResourceManager.GetString("SingleSeries5KNC", resourceCulture);
            }
        }

        internal static string SingleSeries5KNO {
            get {
                return ResourceManager.GetString("SingleSeries5KNO", resourceCulture);
            }
        }

        internal static string SingleSeriesNC1K {
            get {
                return ResourceManager.GetString("SingleSeriesNC1K", resourceCulture);
            }
        }

        internal static string Size160X120 {
            get {
                return ResourceManager.GetString("Size160X120", resourceCulture);
            }
        }

        internal static string Size320X240 {
            get {
                return ResourceManager.GetString("Size320X240", resourceCulture);
            }
        }

        internal static string Size640X480 {
            get {
                return ResourceManager.GetString("Size640X480", resourceCulture);
            }
        }

        internal static string SlotIndex {
            get {
                return ResourceManager.GetString("SlotIndex", resourceCulture);
            }
        }

        internal static string SlotNumber {
            get {
                return ResourceManager.GetString("SlotNumber", resourceCulture);
            }
        }
    }
}
