namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    using System;
    
    
    internal partial class Resources {
        
        internal static global::System.String ResistorConfiguration_Unknown {
            get {
                return ResourceManager.GetString("ResistorConfiguration_Unknown", resourceCulture);
            }
        }
        
        internal static global::System.String ResistorConfigurationUltra {
            get {
                return ResourceManager.GetString("ResistorConfigurationUltra", resourceCulture);
            }
        }
        
        internal static global::System.String ResistorConfigurationUltra_Double10KNCAndvr {
            get {
                return ResourceManager.GetString("ResistorConfigurationUltra_Double10KNCAndvr", resourceCulture);
            }
        }
        
        internal static global::System.String ResistorConfigurationUltra_Double10KNOAndvr {
            get {
                return ResourceManager.GetString("ResistorConfigurationUltra_Double10KNOAndvr", resourceCulture);
            }
        }
        
        internal static global::System.String ResistorConfigurationUltra_Double1K2KNCMDI {
            get {
                return ResourceManager.GetString("ResistorConfigurationUltra_Double1K2KNCMDI", resourceCulture);
            }
        }
        
        internal static global::System.String ResistorConfigurationUltra_Double1KNCCRGE {
            get {
                return ResourceManager.GetString("ResistorConfigurationUltra_Double1KNCCRGE", resourceCulture);
            }
        }
        
        internal static global::System.String ResistorConfigurationUltra_Double1KNOCRGE {
            get {
                return ResourceManager.GetString("ResistorConfigurationUltra_Double1KNOCRGE", resourceCulture);
            }
        }
        
        internal static global::System.String ResistorConfigurationUltra_Double200_10KNCIFGS {
            get {
                return ResourceManager.GetString("ResistorConfigurationUltra_Double200_10KNCIFGS", resourceCulture);
            }
        }
        
        internal static global::System.String ResistorConfigurationUltra_Double200_10KNOIFGS {
            get {
                return ResourceManager.GetString("ResistorConfigurationUltra_Double200_10KNOIFGS", resourceCulture);
            }
        }
        
        internal static global::System.String ResistorConfigurationUltra_Double5KNCSmplx {
            get {
                return ResourceManager.GetString("ResistorConfigurationUltra_Double5KNCSmplx", resourceCulture);
            }
        }
        
        internal static global::System.String ResistorConfigurationUltra_Double5KNOSmplx {
            get {
                return ResourceManager.GetString("ResistorConfigurationUltra_Double5KNOSmplx", resourceCulture);
            }
        }
        
        internal static global::System.String ResistorConfigurationUltra_Double6_8K_18KNCIFGS {
            get {
                return ResourceManager.GetString("ResistorConfigurationUltra_Double6_8K_18KNCIFGS", resourceCulture);
            }
        }
        
        internal static global::System.String ResistorConfigurationUltra_Double6_8K_18KNOIFGS {
            get {
                return ResourceManager.GetString("ResistorConfigurationUltra_Double6_8K_18KNOIFGS", resourceCulture);
            }
        }
        
        internal static global::System.String ResistorConfigurationUltra_Dual10KNONC {
            get {
                return ResourceManager.GetString("ResistorConfigurationUltra_Dual10KNONC", resourceCulture);
            }
        }
        
        internal static global::System.String ResistorConfigurationUltra_DualNONC1k {
            get {
                return ResourceManager.GetString("ResistorConfigurationUltra_DualNONC1k", resourceCulture);
            }
        }
        
        internal static global::System.String ResistorConfigurationUltra_DualNONC5K {
            get {
                return ResourceManager.GetString("ResistorConfigurationUltra_DualNONC5K", resourceCulture);
            }
        }
        
        internal static global::System.String ResistorConfigurationUltra_SingleParallel10KNO {
            get {
                return ResourceManager.GetString("ResistorConfigurationUltra_SingleParallel10KNO", resourceCulture);
            }
        }
        
        internal static global::System.String ResistorConfigurationUltra_SingleParallel5KNO {
            get {
                return ResourceManager.GetString("ResistorConfigurationUltra_SingleParallel5KNO", resourceCulture);
            }
        }
        
        internal static global::System.String ResistorConfigurationUltra_SingleParallelNO1K {
            get {
                return ResourceManager.GetString("ResistorConfigurationUltra_SingleParallelNO1K", resourceCulture);
            }
        }
        
        internal static global::System.String ResistorConfigurationUltra_SingleSeries10KNC {
            get {
                return ResourceManager.GetString("ResistorConfigurationUltra_SingleSeries10KNC", resourceCulture);
            }
        }
        
        internal static global::System.String ResistorConfigurationUltra_SingleSeries5KNC {
            get {
                return ResourceManager.GetString("ResistorConfigurationUltra_SingleSeries5KNC", resourceCulture);
            }
        }
        
        internal static global::System.String ResistorConfigurationUltra_SingleSeriesNC1K {
            get {
                return ResourceManager.GetString("ResistorConfigurationUltra_SingleSeriesNC1K", resourceCulture);
            }
        }
        
        internal static global::System.String ResistorConfigurationUltra_Triple4_02K8_04KNCAtlntk {
            get {
                return ResourceManager.GetString("ResistorConfigurationUltra_Triple4_02K8_04KNCAtlntk", resourceCulture);
            }
        }
        
        internal static global::System.String ResistorConfigurationUltra_Unknown {
            get {
                return ResourceManager.GetString("ResistorConfigurationUltra_Unknown", resourceCulture);
            }
        }
        
        internal static global::System.String ResistorConfigurationUltra_UnsupervisedNC {
            get {
                return ResourceManager.GetString("ResistorConfigurationUltra_UnsupervisedNC", resourceCulture);
            }
        }
        
        internal static global::System.String ResistorConfigurationUltra_UnsupervisedNO {
            get {
                return ResourceManager.GetString("ResistorConfigurationUltra_UnsupervisedNO", resourceCulture);
            }
        }
        
        internal static global::System.String ResizeDrawError {
            get {
                return ResourceManager.GetString("ResizeDrawError", resourceCulture);
            }
        }
        
        internal static global::System.String Resolution {
            get {
                return ResourceManager.GetString("Resolution", resourceCulture);
            }
        }
        
        internal static global::System.String ResourceAssembly {
            get {
                return ResourceManager.GetString("ResourceAssembly", resourceCulture);
            }
        }
        
        internal static global::System.String ResourceID {
            get {
                return ResourceManager.GetString("ResourceID", resourceCulture);
            }
        }
        
        internal static global::System.String ResourceName {
            get {
                return ResourceManager.GetString("ResourceName", resourceCulture);
            }
        }
        
        internal static global::System.String RespectAllHolidayGroups {
            get {
                return ResourceManager.GetString("RespectAllHolidayGroups", resourceCulture);
            }
        }
        
        internal static global::System.String ResultDataToken {
            get {
                return ResourceManager.GetString("ResultDataToken", resourceCulture);
            }
        }
        
        internal static global::System.String ReverseRead {
            get {
                return ResourceManager.GetString("ReverseRead", resourceCulture);
            }
        }
        
        internal static global::System.String ReverseReadType_ReverseReadBad {
            get {
                return ResourceManager.GetString("ReverseReadType_ReverseReadBad", resourceCulture);
            }
        }
        
        internal static global::System.String ReverseReadType_ReverseReadDuress {
            get {
                return ResourceManager.GetString("ReverseReadType_ReverseReadDuress", resourceCulture);
            }
        }
        
        internal static global::System.String ReverseReadType_ReverseReadGood {
            get {
                return ResourceManager.GetString("ReverseReadType_ReverseReadGood", resourceCulture);
            }
        }
        
        internal static global::System.String ReverseReadType_ReverseReadIgnored {
            get {
                return ResourceManager.GetString("ReverseReadType_ReverseReadIgnored", resourceCulture);
            }
        }
        
        internal static global::System.String ReverseReadType_ReverseReadMustUse {
            get {
                return ResourceManager.GetString("ReverseReadType_ReverseReadMustUse", resourceCulture);
            }
        }
        
        internal static global::System.String ReverseReadType_Unknown {
            get {
                return ResourceManager.GetString("ReverseReadType_Unknown", resourceCulture);
            }
        }
        
        internal static global::System.String ReverseSenseOfInput {
            get {
                return ResourceManager.GetString("ReverseSenseOfInput", resourceCulture);
            }
        }
        
        internal static global::System.String ReversibleRead {
            get {
                return ResourceManager.GetString("ReversibleRead", resourceCulture);
            }
        }
        
        internal static global::System.String ReviewableObjectIllegalActionByOperator {
            get {
                return ResourceManager.GetString("ReviewableObjectIllegalActionByOperator", resourceCulture);
            }
        }
        
        internal static global::System.String ReviewCommentTooLong {
            get {
                return ResourceManager.GetString("ReviewCommentTooLong", resourceCulture);
            }
        }
        
        internal static global::System.String ReviewEmailAdvancedNotice {
            get {
                return ResourceManager.GetString("ReviewEmailAdvancedNotice", resourceCulture);
            }
        }
        
        internal static global::System.String ReviewerApproverTask {
            get {
                return ResourceManager.GetString("ReviewerApproverTask", resourceCulture);
            }
        }
        
        internal static global::System.String ReviewerComment {
            get {
                return ResourceManager.GetString("ReviewerComment", resourceCulture);
            }
        }
        
        internal static global::System.String ReviewOverdueRuleMember {
            get {
                return ResourceManager.GetString("ReviewOverdueRuleMember", resourceCulture);
            }
        }
        
        internal static global::System.String ReviewRule {
            get {
                return ResourceManager.GetString("ReviewRule", resourceCulture);
            }
        }
        
        internal static global::System.String ReviewRuleKey {
            get {
                return ResourceManager.GetString("ReviewRuleKey", resourceCulture);
            }
        }
        
        internal static global::System.String ReviewRuleMember {
            get {
                return ResourceManager.GetString("ReviewRuleMember", resourceCulture);
            }
        }
        
        internal static global::System.String ReviewScheduleID {
            get {
                return ResourceManager.GetString("ReviewScheduleID", resourceCulture);
            }
        }
        
        internal static global::System.String ReviewScheduleIDToolTipText {
            get {
                return ResourceManager.GetString("ReviewScheduleIDToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String ReviewScheduleKey {
            get {
                return ResourceManager.GetString("ReviewScheduleKey", resourceCulture);
            }
        }
        
        internal static global::System.String ReviewScheduleMissing {
            get {
                return ResourceManager.GetString("ReviewScheduleMissing", resourceCulture);
            }
        }
        
        internal static global::System.String ReviewScheduleNextReviewDateAfterEndofSchedule {
            get {
                return ResourceManager.GetString("ReviewScheduleNextReviewDateAfterEndofSchedule", resourceCulture);
            }
        }
        
        internal static global::System.String Revoked {
            get {
                return ResourceManager.GetString("Revoked", resourceCulture);
            }
        }
        
        internal static global::System.String RevokedReason {
            get {
                return ResourceManager.GetString("RevokedReason", resourceCulture);
            }
        }
        
        internal static global::System.String RevokedReasonToolTipText {
            get {
                return ResourceManager.GetString("RevokedReasonToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RevokedReasonType_CertificateRevocationList {
            get {
                return ResourceManager.GetString("RevokedReasonType_CertificateRevocationList", resourceCulture);
            }
        }
        
        internal static global::System.String RevokedReasonType_Unknown {
            get {
                return ResourceManager.GetString("RevokedReasonType_Unknown", resourceCulture);
            }
        }
        
        internal static global::System.String RevokedToolTipText {
            get {
                return ResourceManager.GetString("RevokedToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String REXStatus {
            get {
                return ResourceManager.GetString("REXStatus", resourceCulture);
            }
        }
        
        internal static global::System.String RJ45Enabled {
            get {
                return ResourceManager.GetString("RJ45Enabled", resourceCulture);
            }
        }
        
        internal static global::System.String RJ45EnabledToolTipText {
            get {
                return ResourceManager.GetString("RJ45EnabledToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RJ45Status {
            get {
                return ResourceManager.GetString("RJ45Status", resourceCulture);
            }
        }
        
        internal static global::System.String RMLCDMessageSetID {
            get {
                return ResourceManager.GetString("RMLCDMessageSetID", resourceCulture);
            }
        }
        
        internal static global::System.String RMLCDMessageSetInUse {
            get {
                return ResourceManager.GetString("RMLCDMessageSetInUse", resourceCulture);
            }
        }
        
        internal static global::System.String RMLCDMessageSetObjectKey {
            get {
                return ResourceManager.GetString("RMLCDMessageSetObjectKey", resourceCulture);
            }
        }
        
        internal static global::System.String RMLCDMessageSetToolTipText {
            get {
                return ResourceManager.GetString("RMLCDMessageSetToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_ACCESS_DENIED {
            get {
                return ResourceManager.GetString("RMREADER_ACCESS_DENIED", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_ACCESS_GRANTED {
            get {
                return ResourceManager.GetString("RMREADER_ACCESS_GRANTED", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_ACKNOWLEDGED {
            get {
                return ResourceManager.GetString("RMREADER_ACKNOWLEDGED", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_ALL_SECURE {
            get {
                return ResourceManager.GetString("RMREADER_ALL_SECURE", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_AREA_ARMED {
            get {
                return ResourceManager.GetString("RMREADER_AREA_ARMED", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_AREA_DISARMED {
            get {
                return ResourceManager.GetString("RMREADER_AREA_DISARMED", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_CMD_FAILED {
            get {
                return ResourceManager.GetString("RMREADER_CMD_FAILED", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_CMD_ISSUED {
            get {
                return ResourceManager.GetString("RMREADER_CMD_ISSUED", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_DOOR_FORCED_OPEN {
            get {
                return ResourceManager.GetString("RMREADER_DOOR_FORCED_OPEN", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_DOOR_HELD_OPEN {
            get {
                return ResourceManager.GetString("RMREADER_DOOR_HELD_OPEN", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_DOOR_IN_ALERT {
            get {
                return ResourceManager.GetString("RMREADER_DOOR_IN_ALERT", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_ENTER_ACCESS {
            get {
                return ResourceManager.GetString("RMREADER_ENTER_ACCESS", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_ENTER_COMMAND {
            get {
                return ResourceManager.GetString("RMREADER_ENTER_COMMAND", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_ENTER_ESCORT {
            get {
                return ResourceManager.GetString("RMREADER_ENTER_ESCORT", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_ENTER_FLOOR {
            get {
                return ResourceManager.GetString("RMREADER_ENTER_FLOOR", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_ENTER_NEXT_CARD {
            get {
                return ResourceManager.GetString("RMREADER_ENTER_NEXT_CARD", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_ENTER_PIN {
            get {
                return ResourceManager.GetString("RMREADER_ENTER_PIN", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_ENTER_TARGET {
            get {
                return ResourceManager.GetString("RMREADER_ENTER_TARGET", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_EXIT_NOW {
            get {
                return ResourceManager.GetString("RMREADER_EXIT_NOW", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_KEYPAD_COMMAND_FAILED {
            get {
                return ResourceManager.GetString("RMREADER_KEYPAD_COMMAND_FAILED", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_KEYPAD_COMMAND_ISSUED {
            get {
                return ResourceManager.GetString("RMREADER_KEYPAD_COMMAND_ISSUED", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_KEYPAD_COMMAND_PROMPT1 {
            get {
                return ResourceManager.GetString("RMREADER_KEYPAD_COMMAND_PROMPT1", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_KEYPAD_COMMAND_PROMPT2 {
            get {
                return ResourceManager.GetString("RMREADER_KEYPAD_COMMAND_PROMPT2", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_LOCKOUT_HHH_MM {
            get {
                return ResourceManager.GetString("RMREADER_LOCKOUT_HHH_MM", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_LOCKOUT_HHH_MM_NAME {
            get {
                return ResourceManager.GetString("RMREADER_LOCKOUT_HHH_MM_NAME", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_MISREAD_CARD {
            get {
                return ResourceManager.GetString("RMREADER_MISREAD_CARD", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_MISREAD_CARD_NAME {
            get {
                return ResourceManager.GetString("RMREADER_MISREAD_CARD_NAME", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_NOT_READY_TO_ARM {
            get {
                return ResourceManager.GetString("RMREADER_NOT_READY_TO_ARM", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_PLEASE_WAIT {
            get {
                return ResourceManager.GetString("RMREADER_PLEASE_WAIT", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_PRESENT_CARD {
            get {
                return ResourceManager.GetString("RMREADER_PRESENT_CARD", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_READER_NOT_READY {
            get {
                return ResourceManager.GetString("RMREADER_READER_NOT_READY", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_READY_TO_ARM {
            get {
                return ResourceManager.GetString("RMREADER_READY_TO_ARM", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_REJECT_OCCUPANCY {
            get {
                return ResourceManager.GetString("RMREADER_REJECT_OCCUPANCY", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_REJECT_UNATTEND {
            get {
                return ResourceManager.GetString("RMREADER_REJECT_UNATTEND", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_SECURE {
            get {
                return ResourceManager.GetString("RMREADER_SECURE", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_SECURE_OFFNORMAL {
            get {
                return ResourceManager.GetString("RMREADER_SECURE_OFFNORMAL", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_SECURE_PENDING {
            get {
                return ResourceManager.GetString("RMREADER_SECURE_PENDING", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_SECURE_VIOLATED {
            get {
                return ResourceManager.GetString("RMREADER_SECURE_VIOLATED", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_UNLOCKED {
            get {
                return ResourceManager.GetString("RMREADER_UNLOCKED", resourceCulture);
            }
        }
        
        internal static global::System.String RMREADER_WAIT_BUSY {
            get {
                return ResourceManager.GetString("RMREADER_WAIT_BUSY", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessage {
            get {
                return ResourceManager.GetString("RMReaderLCDMessage", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageBeepPatternToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageBeepPatternToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageControllerUseToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageControllerUseToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageDescription {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageDescription", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageGUIDToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageIsChangeableToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageIsChangeableToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageLEDColor1ToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageLEDColor1ToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageLEDColor2ToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageLEDColor2ToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageLEDPatternToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageLEDPatternToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageMessageSetObjectIDToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageMessageSetObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageMessageTextValueToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageMessageTextValueToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageNameToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageNameToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageObjectIDToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageProtocolIndexToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageProtocolIndexToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageSet {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageSet", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageSetDateFormatToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageSetDateFormatToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageSetDescription {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageSetDescription", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageSetDescriptionToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageSetDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageSetGUIDToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageSetGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageSetLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageSetLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageSetLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageSetLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageSetNameToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageSetNameToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageSetObjectIDToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageSetObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageSetObjectKeyToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageSetObjectKeyToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageSetPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageSetPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageSetSupportsOSDPLEDControlToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageSetSupportsOSDPLEDControlToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageSetTemplateToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageSetTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageSetTimeFormatToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageSetTimeFormatToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RMReaderLCDMessageTemplateToolTipText {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RmtModemAnswerDelay {
            get {
                return ResourceManager.GetString("RmtModemAnswerDelay", resourceCulture);
            }
        }
        
        internal static global::System.String RmtModemInitString {
            get {
                return ResourceManager.GetString("RmtModemInitString", resourceCulture);
            }
        }
        
        internal static global::System.String RmtModemREspWait {
            get {
                return ResourceManager.GetString("RmtModemREspWait", resourceCulture);
            }
        }
        
        internal static global::System.String RmtModemStatusCheck {
            get {
                return ResourceManager.GetString("RmtModemStatusCheck", resourceCulture);
            }
        }
        
        internal static global::System.String RowOffset {
            get {
                return ResourceManager.GetString("RowOffset", resourceCulture);
            }
        }
        
        internal static global::System.String RowOffset2 {
            get {
                return ResourceManager.GetString("RowOffset2", resourceCulture);
            }
        }
        
        internal static global::System.String RS485Port1Protocol {
            get {
                return ResourceManager.GetString("RS485Port1Protocol", resourceCulture);
            }
        }
        
        internal static global::System.String RS485Port1ProtocolToolTipText {
            get {
                return ResourceManager.GetString("RS485Port1ProtocolToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RS485Port2Protocol {
            get {
                return ResourceManager.GetString("RS485Port2Protocol", resourceCulture);
            }
        }
        
        internal static global::System.String RS485Port2ProtocolToolTipText {
            get {
                return ResourceManager.GetString("RS485Port2ProtocolToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String RTEChangeTime {
            get {
                return ResourceManager.GetString("RTEChangeTime", resourceCulture);
            }
        }
        
        internal static global::System.String RTEEnableStatus {
            get {
                return ResourceManager.GetString("RTEEnableStatus", resourceCulture);
            }
        }
        
        internal static global::System.String RTEID {
            get {
                return ResourceManager.GetString("RTEID", resourceCulture);
            }
        }
        
        internal static global::System.String RTEObjectKey {
            get {
                return ResourceManager.GetString("RTEObjectKey", resourceCulture);
            }
        }
        
        internal static global::System.String RunAsRandom {
            get {
                return ResourceManager.GetString("RunAsRandom", resourceCulture);
            }
        }
        
        internal static global::System.String RunLive {
            get {
                return ResourceManager.GetString("RunLive", resourceCulture);
            }
        }
        
        internal static global::System.String RunOrder {
            get {
                return ResourceManager.GetString("RunOrder", resourceCulture);
            }
        }
        
        internal static global::System.String SameDuressDifferentInput {
            get {
                return ResourceManager.GetString("SameDuressDifferentInput", resourceCulture);
            }
        }
        
        internal static global::System.String SameInputNotSameDuress {
            get {
                return ResourceManager.GetString("SameInputNotSameDuress", resourceCulture);
            }
        }
        
        internal static global::System.String SameInputSameDuress {
            get {
                return ResourceManager.GetString("SameInputSameDuress", resourceCulture);
            }
        }
        
        internal static global::System.String SaturationValue {
            get {
                return ResourceManager.GetString("SaturationValue", resourceCulture);
            }
        }
        
        internal static global::System.String Saturday {
            get {
                return ResourceManager.GetString("Saturday", resourceCulture);
            }
        }
        
        internal static global::System.String SaveToFile {
            get {
                return ResourceManager.GetString("SaveToFile", resourceCulture);
            }
        }
        
        internal static global::System.String ScaleImage {
            get {
                return ResourceManager.GetString("ScaleImage", resourceCulture);
            }
        }
        
        internal static global::System.String Schedule {
            get {
                return ResourceManager.GetString("Schedule", resourceCulture);
            }
        }
        
        internal static global::System.String ScheduleDialInterval {
            get {
                return ResourceManager.GetString("ScheduleDialInterval", resourceCulture);
            }
        }
        
        internal static global::System.String ScheduleID {
            get {
                return ResourceManager.GetString("ScheduleID", resourceCulture);
            }
        }
        
        internal static global::System.String ScheduleItemDescription {
            get {
                return ResourceManager.GetString("ScheduleItemDescription", resourceCulture);
            }
        }
        
        internal static global::System.String ScheduleItemDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("ScheduleItemDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static global::System.String ScheduleItemDescriptionHelpText {
            get {
                return ResourceManager.GetString("ScheduleItemDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static global::System.String ScheduleItemDescriptionToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String ScheduleItemEnabledHelpKeyword {
            get {
                return ResourceManager.GetString("ScheduleItemEnabledHelpKeyword", resourceCulture);
            }
        }
        
        internal static global::System.String ScheduleItemEnabledHelpText {
            get {
                return ResourceManager.GetString("ScheduleItemEnabledHelpText", resourceCulture);
            }
        }
        
        internal static global::System.String ScheduleItemEnabledToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemEnabledToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String ScheduleItemNameHelpKeyword {
            get {
                return ResourceManager.GetString("ScheduleItemNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static global::System.String ScheduleItemNameHelpText {
            get {
                return ResourceManager.GetString("ScheduleItemNameHelpText", resourceCulture);
            }
        }
        
        internal static global::System.String ScheduleItemNameToolTipText {
            get {
                return ResourceManager.GetString("ScheduleItemNameToolTipText", resourceCulture);
            }
        }
        
        internal static global::System.String ScheduleKey {
            get {
                return ResourceManager.GetString("ScheduleKey", resourceCulture);
            }
        }
        
        internal static global::System.String ScheduleName {
            get {
                return ResourceManager.GetString("ScheduleName", resourceCulture);
            }
        }
        
        internal static global::System.String ScheduleNotFound {
            get {
                return ResourceManager.GetString("ScheduleNotFound", resourceCulture);
            }
        }
        
        internal static global::System.String ScheduleObjectKey {
            get {
                return ResourceManager.GetString("ScheduleObjectKey", resourceCulture);
            }
        }
        
        internal static global::System.String SchedulesRespectAllHolidayGroupsInPartition {
            get {
                return ResourceManager.GetString("SchedulesRespectAllHolidayGroupsInPartition", resourceCulture);
            }
        }
        
        internal static global::System.String SchlageDoorCannotBeUsedForArea {
            get {
                return ResourceManager.GetString("SchlageDoorCannotBeUsedForArea", resourceCulture);
            }
        }
        
        internal static global::System.String SchlageDoorCannotBeUsedForIntrusionZones {
            get {
                return ResourceManager.GetString("SchlageDoorCannotBeUsedForIntrusionZones", resourceCulture);
            }
        }
        
        internal static global::System.String ScrambleKeypad {
            get {
                return ResourceManager.GetString("ScrambleKeypad", resourceCulture);
            }
        }
    }
}
