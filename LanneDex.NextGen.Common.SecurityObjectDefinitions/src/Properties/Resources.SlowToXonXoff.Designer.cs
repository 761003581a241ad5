namespace LanneDex.NextGen.Common.SecurityObjectDefinitions.Properties {
    using System;
    
    
    internal partial class Resources {
        
        internal static string Slow {
            get {
                return ResourceManager.GetString("Slow", resourceCulture);
            }
        }
        
        internal static string SlowFlash {
            get {
                return ResourceManager.GetString("SlowFlash", resourceCulture);
            }
        }
        
        internal static string SMPL {
            get {
                return ResourceManager.GetString("SMPL", resourceCulture);
            }
        }
        
        internal static string Soft {
            get {
                return ResourceManager.GetString("Soft", resourceCulture);
            }
        }
        
        internal static string SoftwareVersion {
            get {
                return ResourceManager.GetString("SoftwareVersion", resourceCulture);
            }
        }
        
        internal static string SqaRevStatus {
            get {
                return ResourceManager.GetString("SqaRevStatus", resourceCulture);
            }
        }
        
        internal static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }
        
        internal static string StartDateTime {
            get {
                return ResourceManager.GetString("StartDateTime", resourceCulture);
            }
        }
        
        internal static string StartedEarly {
            get {
                return ResourceManager.GetString("StartedEarly", resourceCulture);
            }
        }
        
        internal static string StartedLate {
            get {
                return ResourceManager.GetString("StartedLate", resourceCulture);
            }
        }
        
        internal static string StartedOnTime {
            get {
                return ResourceManager.GetString("StartedOnTime", resourceCulture);
            }
        }
        
        internal static string StartedOnTime_Error {
            get {
                return ResourceManager.GetString("StartedOnTime_Error", resourceCulture);
            }
        }
        
        internal static string StartPosition {
            get {
                return ResourceManager.GetString("StartPosition", resourceCulture);
            }
        }
        
        internal static string State {
            get {
                return ResourceManager.GetString("State", resourceCulture);
            }
        }
        
        internal static string Static {
            get {
                return ResourceManager.GetString("Static", resourceCulture);
            }
        }
        
        internal static string StaticBadgeImage {
            get {
                return ResourceManager.GetString("StaticBadgeImage", resourceCulture);
            }
        }
        
        internal static string StatusMessage {
            get {
                return ResourceManager.GetString("StatusMessage", resourceCulture);
            }
        }
        
        internal static string Stolen {
            get {
                return ResourceManager.GetString("Stolen", resourceCulture);
            }
        }
        
        internal static string StopBits {
            get {
                return ResourceManager.GetString("StopBits", resourceCulture);
            }
        }
        
        internal static string StopDateTime {
            get {
                return ResourceManager.GetString("StopDateTime", resourceCulture);
            }
        }
        
        internal static string StopReachedEarly {
            get {
                return ResourceManager.GetString("StopReachedEarly", resourceCulture);
            }
        }
        
        internal static string StopReachedLate {
            get {
                return ResourceManager.GetString("StopReachedLate", resourceCulture);
            }
        }
        
        internal static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
        
        internal static string Supervised {
            get {
                return ResourceManager.GetString("Supervised", resourceCulture);
            }
        }
        
        internal static string SupervisionError {
            get {
                return ResourceManager.GetString("SupervisionError", resourceCulture);
            }
        }
        
        internal static string SupervisionStatus {
            get {
                return ResourceManager.GetString("SupervisionStatus", resourceCulture);
            }
        }
        
        internal static string Suspended {
            get {
                return ResourceManager.GetString("Suspended", resourceCulture);
            }
        }
        
        internal static string SuspendedTooLong {
            get {
                return ResourceManager.GetString("SuspendedTooLong", resourceCulture);
            }
        }
        
        internal static string LORMEZA_Handheld {
            get {
                return ResourceManager.GetString("LORMEZA_Handheld", resourceCulture);
            }
        }
        
        internal static string LORMEZA_HandheldMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("LORMEZA_HandheldMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        internal static string SwitchID {
            get {
                return ResourceManager.GetString("SwitchID", resourceCulture);
            }
        }
        
        internal static string SyncEveryHour {
            get {
                return ResourceManager.GetString("SyncEveryHour", resourceCulture);
            }
        }
        
        internal static string SyncTime {
            get {
                return ResourceManager.GetString("SyncTime", resourceCulture);
            }
        }
        
        internal static string SystemCode {
            get {
                return ResourceManager.GetString("SystemCode", resourceCulture);
            }
        }
        
        internal static string SystemImage {
            get {
                return ResourceManager.GetString("SystemImage", resourceCulture);
            }
        }
        
        internal static string Tamper {
            get {
                return ResourceManager.GetString("Tamper", resourceCulture);
            }
        }
        
        internal static string Tampered {
            get {
                return ResourceManager.GetString("Tampered", resourceCulture);
            }
        }
        
        internal static string TamperInputID {
            get {
                return ResourceManager.GetString("TamperInputID", resourceCulture);
            }
        }
        
        internal static string TamperStatus {
            get {
                return ResourceManager.GetString("TamperStatus", resourceCulture);
            }
        }
        
        internal static string TamperTroubleStatus {
            get {
                return ResourceManager.GetString("TamperTroubleStatus", resourceCulture);
            }
        }
        
        internal static string TCPPort {
            get {
                return ResourceManager.GetString("TCPPort", resourceCulture);
            }
        }
        
        internal static string TCPPortString {
            get {
                return ResourceManager.GetString("TCPPortString", resourceCulture);
            }
        }
        
        internal static string Template {
            get {
                return ResourceManager.GetString("Template", resourceCulture);
            }
        }
        
        internal static string Temporary {
            get {
                return ResourceManager.GetString("Temporary", resourceCulture);
            }
        }
        
        internal static string TemporaryCredentialStatus_Activated {
            get {
                return ResourceManager.GetString("TemporaryCredentialStatus_Activated", resourceCulture);
            }
        }
        
        internal static string TemporaryCredentialStatus_Assigned {
            get {
                return ResourceManager.GetString("TemporaryCredentialStatus_Assigned", resourceCulture);
            }
        }
        
        internal static string TemporaryCredentialStatus_NotTemporary {
            get {
                return ResourceManager.GetString("TemporaryCredentialStatus_NotTemporary", resourceCulture);
            }
        }
        
        internal static string TemporaryCredentialStatus_Unassigned {
            get {
                return ResourceManager.GetString("TemporaryCredentialStatus_Unassigned", resourceCulture);
            }
        }
        
        internal static string TestAttemptInterval {
            get {
                return ResourceManager.GetString("TestAttemptInterval", resourceCulture);
            }
        }
        
        internal static string ThreeWire {
            get {
                return ResourceManager.GetString("ThreeWire", resourceCulture);
            }
        }
        
        internal static string TimeOut {
            get {
                return ResourceManager.GetString("TimeOut", resourceCulture);
            }
        }
        
        internal static string TimeSpan {
            get {
                return ResourceManager.GetString("TimeSpan", resourceCulture);
            }
        }
        
        internal static string TimeSync {
            get {
                return ResourceManager.GetString("TimeSync", resourceCulture);
            }
        }
        
        internal static string TimeZone {
            get {
                return ResourceManager.GetString("TimeZone", resourceCulture);
            }
        }
        
        internal static string TimeZoneID {
            get {
                return ResourceManager.GetString("TimeZoneID", resourceCulture);
            }
        }
        
        internal static string TimeZoneKey {
            get {
                return ResourceManager.GetString("TimeZoneKey", resourceCulture);
            }
        }
        
        internal static string TimeZoneName {
            get {
                return ResourceManager.GetString("TimeZoneName", resourceCulture);
            }
        }
        
        internal static string TimingPattern_AlwaysOff {
            get {
                return ResourceManager.GetString("TimingPattern_AlwaysOff", resourceCulture);
            }
        }
        
        internal static string TimingPattern_AlwaysOn {
            get {
                return ResourceManager.GetString("TimingPattern_AlwaysOn", resourceCulture);
            }
        }
        
        internal static string TimingPattern_P1000msOnOnce {
            get {
                return ResourceManager.GetString("TimingPattern_P1000msOnOnce", resourceCulture);
            }
        }
        
        internal static string TimingPattern_P300msOn300OffRepeat {
            get {
                return ResourceManager.GetString("TimingPattern_P300msOn300OffRepeat", resourceCulture);
            }
        }
        
        internal static string TimingPattern_P400ms200Off100OnRepeat {
            get {
                return ResourceManager.GetString("TimingPattern_P400ms200Off100OnRepeat", resourceCulture);
            }
        }
        
        internal static string TimingPattern_P400ms300OffRepeat {
            get {
                return ResourceManager.GetString("TimingPattern_P400ms300OffRepeat", resourceCulture);
            }
        }
        
        internal static string TimingPattern_P400msOn700OffRepeat {
            get {
                return ResourceManager.GetString("TimingPattern_P400msOn700OffRepeat", resourceCulture);
            }
        }
        
        internal static string TimingPattern_P500msOn500OffRepeat {
            get {
                return ResourceManager.GetString("TimingPattern_P500msOn500OffRepeat", resourceCulture);
            }
        }
        
        internal static string TimingPattern_P600msOn400OffRepeat {
            get {
                return ResourceManager.GetString("TimingPattern_P600msOn400OffRepeat", resourceCulture);
            }
        }
        
        internal static string TimingPattern_P700msOnOnce {
            get {
                return ResourceManager.GetString("TimingPattern_P700msOnOnce", resourceCulture);
            }
        }
        
        internal static string TimingPattern_P800msOn800Off400OnRepeat {
            get {
                return ResourceManager.GetString("TimingPattern_P800msOn800Off400OnRepeat", resourceCulture);
            }
        }
        
        internal static string TimingPattern_PShortSpaceLongSpaceShortSpaceShort {
            get {
                return ResourceManager.GetString("TimingPattern_PShortSpaceLongSpaceShortSpaceShort", resourceCulture);
            }
        }
        
        internal static string TimingPattern_ShortSpaceLong {
            get {
                return ResourceManager.GetString("TimingPattern_ShortSpaceLong", resourceCulture);
            }
        }
        
        internal static string TotalTroublesCountStatus {
            get {
                return ResourceManager.GetString("TotalTroublesCountStatus", resourceCulture);
            }
        }
        
        internal static string TourID {
            get {
                return ResourceManager.GetString("TourID", resourceCulture);
            }
        }
        
        internal static string TourView {
            get {
                return ResourceManager.GetString("TourView", resourceCulture);
            }
        }
        
        internal static string TourViewID {
            get {
                return ResourceManager.GetString("TourViewID", resourceCulture);
            }
        }
        
        internal static string TourViewNameHelpKeyword {
            get {
                return ResourceManager.GetString("TourViewNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string TourViewNameHelpText {
            get {
                return ResourceManager.GetString("TourViewNameHelpText", resourceCulture);
            }
        }
        
        internal static string TourViewNameToolTipText {
            get {
                return ResourceManager.GetString("TourViewNameToolTipText", resourceCulture);
            }
        }
        
        internal static string Track {
            get {
                return ResourceManager.GetString("Track", resourceCulture);
            }
        }
        
        internal static string TrackEntranceReaderDisabled {
            get {
                return ResourceManager.GetString("TrackEntranceReaderDisabled", resourceCulture);
            }
        }
        
        internal static string TrackEntranceReaderEnabled {
            get {
                return ResourceManager.GetString("TrackEntranceReaderEnabled", resourceCulture);
            }
        }
        
        internal static string TrackExitReaderDisabled {
            get {
                return ResourceManager.GetString("TrackExitReaderDisabled", resourceCulture);
            }
        }
        
        internal static string TrackExitReaderEnabled {
            get {
                return ResourceManager.GetString("TrackExitReaderEnabled", resourceCulture);
            }
        }
        
        internal static string TrackFast {
            get {
                return ResourceManager.GetString("TrackFast", resourceCulture);
            }
        }
        
        internal static string TrackLocked {
            get {
                return ResourceManager.GetString("TrackLocked", resourceCulture);
            }
        }
        
        internal static string TrackRexDisabled {
            get {
                return ResourceManager.GetString("TrackRexDisabled", resourceCulture);
            }
        }
        
        internal static string TrackRexEnabled {
            get {
                return ResourceManager.GetString("TrackRexEnabled", resourceCulture);
            }
        }
        
        internal static string TrackSlow {
            get {
                return ResourceManager.GetString("TrackSlow", resourceCulture);
            }
        }
        
        internal static string TrackUnlocked {
            get {
                return ResourceManager.GetString("TrackUnlocked", resourceCulture);
            }
        }
        
        internal static string Transform {
            get {
                return ResourceManager.GetString("Transform", resourceCulture);
            }
        }
        
        internal static string TransformType_AndMask {
            get {
                return ResourceManager.GetString("TransformType_AndMask", resourceCulture);
            }
        }
        
        internal static string TransformType_ANSI {
            get {
                return ResourceManager.GetString("TransformType_ANSI", resourceCulture);
            }
        }
        
        internal static string TransformType_BCD {
            get {
                return ResourceManager.GetString("TransformType_BCD", resourceCulture);
            }
        }
        
        internal static string TransformType_ComplementMask {
            get {
                return ResourceManager.GetString("TransformType_ComplementMask", resourceCulture);
            }
        }
        
        internal static string TransformType_EvenParity {
            get {
                return ResourceManager.GetString("TransformType_EvenParity", resourceCulture);
            }
        }
        
        internal static string TransformType_OddParity {
            get {
                return ResourceManager.GetString("TransformType_OddParity", resourceCulture);
            }
        }
        
        internal static string TransformType_OrMask {
            get {
                return ResourceManager.GetString("TransformType_OrMask", resourceCulture);
            }
        }
        
        internal static string TransformType_Standard {
            get {
                return ResourceManager.GetString("TransformType_Standard", resourceCulture);
            }
        }
        
        internal static string TransformType_Unknown {
            get {
                return ResourceManager.GetString("TransformType_Unknown", resourceCulture);
            }
        }
        
        internal static string Triple4_02K8_04KNCAtlntk {
            get {
                return ResourceManager.GetString("Triple4_02K8_04KNCAtlntk", resourceCulture);
            }
        }
        
        internal static string Trouble {
            get {
                return ResourceManager.GetString("Trouble", resourceCulture);
            }
        }
        
        internal static string TroubleAckedStatus {
            get {
                return ResourceManager.GetString("TroubleAckedStatus", resourceCulture);
            }
        }
        
        internal static string TroubleStatus {
            get {
                return ResourceManager.GetString("TroubleStatus", resourceCulture);
            }
        }
        
        internal static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        internal static string UnackedMessagesMax {
            get {
                return ResourceManager.GetString("UnackedMessagesMax", resourceCulture);
            }
        }
        
        internal static string UncontrolledAccess {
            get {
                return ResourceManager.GetString("UncontrolledAccess", resourceCulture);
            }
        }
        
        internal static string UnhealthyDisk {
            get {
                return ResourceManager.GetString("UnhealthyDisk", resourceCulture);
            }
        }
        
        internal static string Uninitialized {
            get {
                return ResourceManager.GetString("Uninitialized", resourceCulture);
            }
        }
        
        internal static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        internal static string UnlockDoorOnRTE {
            get {
                return ResourceManager.GetString("UnlockDoorOnRTE", resourceCulture);
            }
        }
        
        internal static string Unlocked {
            get {
                return ResourceManager.GetString("Unlocked", resourceCulture);
            }
        }
        
        internal static string UnlockGraceTime {
            get {
                return ResourceManager.GetString("UnlockGraceTime", resourceCulture);
            }
        }
        
        internal static string UnlockTime {
            get {
                return ResourceManager.GetString("UnlockTime", resourceCulture);
            }
        }
        
        internal static string UnontrolledAccess {
            get {
                return ResourceManager.GetString("UnontrolledAccess", resourceCulture);
            }
        }
        
        internal static string Unshunted {
            get {
                return ResourceManager.GetString("Unshunted", resourceCulture);
            }
        }
        
        internal static string UnshuntedBySchedule {
            get {
                return ResourceManager.GetString("UnshuntedBySchedule", resourceCulture);
            }
        }
        
        internal static string UnsupervisedNC {
            get {
                return ResourceManager.GetString("UnsupervisedNC", resourceCulture);
            }
        }
        
        internal static string UnsupervisedNO {
            get {
                return ResourceManager.GetString("UnsupervisedNO", resourceCulture);
            }
        }
        
        internal static string UpdateDisabled {
            get {
                return ResourceManager.GetString("UpdateDisabled", resourceCulture);
            }
        }
        
        internal static string UpdateID {
            get {
                return ResourceManager.GetString("UpdateID", resourceCulture);
            }
        }
        
        internal static string UpdateSpecifier {
            get {
                return ResourceManager.GetString("UpdateSpecifier", resourceCulture);
            }
        }
        
        internal static string UseActivationDate {
            get {
                return ResourceManager.GetString("UseActivationDate", resourceCulture);
            }
        }
        
        internal static string UseDHCP {
            get {
                return ResourceManager.GetString("UseDHCP", resourceCulture);
            }
        }
        
        internal static string UseExpirationDate {
            get {
                return ResourceManager.GetString("UseExpirationDate", resourceCulture);
            }
        }
        
        internal static string UseGlobalAPB {
            get {
                return ResourceManager.GetString("UseGlobalAPB", resourceCulture);
            }
        }
        
        internal static string UseRAS {
            get {
                return ResourceManager.GetString("UseRAS", resourceCulture);
            }
        }
        
        internal static string UserDefined {
            get {
                return ResourceManager.GetString("UserDefined", resourceCulture);
            }
        }
        
        internal static string UserDefinedMetadata {
            get {
                return ResourceManager.GetString("UserDefinedMetadata", resourceCulture);
            }
        }
        
        internal static string UserID {
            get {
                return ResourceManager.GetString("UserID", resourceCulture);
            }
        }
        
        internal static string v9020 {
            get {
                return ResourceManager.GetString("v9020", resourceCulture);
            }
        }
        
        internal static string v9040 {
            get {
                return ResourceManager.GetString("v9040", resourceCulture);
            }
        }
        
        internal static string VcheckTroubleStatus {
            get {
                return ResourceManager.GetString("VcheckTroubleStatus", resourceCulture);
            }
        }
        
        internal static string VendorType {
            get {
                return ResourceManager.GetString("VendorType", resourceCulture);
            }
        }
        
        internal static string VerifyConnectInterval {
            get {
                return ResourceManager.GetString("VerifyConnectInterval", resourceCulture);
            }
        }
        
        internal static string VerifyDB {
            get {
                return ResourceManager.GetString("VerifyDB", resourceCulture);
            }
        }
        
        internal static string VersionMismatchTroubleStatus {
            get {
                return ResourceManager.GetString("VersionMismatchTroubleStatus", resourceCulture);
            }
        }
        
        internal static string ViaAlternateMaster {
            get {
                return ResourceManager.GetString("ViaAlternateMaster", resourceCulture);
            }
        }
        
        internal static string ViaMaster {
            get {
                return ResourceManager.GetString("ViaMaster", resourceCulture);
            }
        }
        
        internal static string ViaNone {
            get {
                return ResourceManager.GetString("ViaNone", resourceCulture);
            }
        }
        
        internal static string ViaPrimary {
            get {
                return ResourceManager.GetString("ViaPrimary", resourceCulture);
            }
        }
        
        internal static string ViaSecondary {
            get {
                return ResourceManager.GetString("ViaSecondary", resourceCulture);
            }
        }
        
        internal static string VideoAction {
            get {
                return ResourceManager.GetString("VideoAction", resourceCulture);
            }
        }
        
        internal static string VideoActionNameHelpKeyword {
            get {
                return ResourceManager.GetString("VideoActionNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string VideoActionNameHelpText {
            get {
                return ResourceManager.GetString("VideoActionNameHelpText", resourceCulture);
            }
        }
        
        internal static string VideoActionNameToolTipText {
            get {
                return ResourceManager.GetString("VideoActionNameToolTipText", resourceCulture);
            }
        }
        
        internal static string VideoAlarm {
            get {
                return ResourceManager.GetString("VideoAlarm", resourceCulture);
            }
        }
        
        internal static string VideoAlarmNameHelpKeyword {
            get {
                return ResourceManager.GetString("VideoAlarmNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string VideoAlarmNameHelpText {
            get {
                return ResourceManager.GetString("VideoAlarmNameHelpText", resourceCulture);
            }
        }
        
        internal static string VideoAlarmNameToolTipText {
            get {
                return ResourceManager.GetString("VideoAlarmNameToolTipText", resourceCulture);
            }
        }
        
        internal static string VideoCamera {
            get {
                return ResourceManager.GetString("VideoCamera", resourceCulture);
            }
        }
        
        internal static string VideoCameraDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("VideoCameraDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string VideoCameraDescriptionHelpText {
            get {
                return ResourceManager.GetString("VideoCameraDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string VideoCameraDescriptionToolTipText {
            get {
                return ResourceManager.GetString("VideoCameraDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string VideoCameraEnum {
            get {
                return ResourceManager.GetString("VideoCameraEnum", resourceCulture);
            }
        }
        
        internal static string VideoCameraNameHelpKeyword {
            get {
                return ResourceManager.GetString("VideoCameraNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string VideoCameraNameHelpText {
            get {
                return ResourceManager.GetString("VideoCameraNameHelpText", resourceCulture);
            }
        }
        
        internal static string VideoCameraNameToolTipText {
            get {
                return ResourceManager.GetString("VideoCameraNameToolTipText", resourceCulture);
            }
        }
        
        internal static string VideoCameraType_DomePTZ {
            get {
                return ResourceManager.GetString("VideoCameraType_DomePTZ", resourceCulture);
            }
        }
        
        internal static string VideoCameraType_Fixed {
            get {
                return ResourceManager.GetString("VideoCameraType_Fixed", resourceCulture);
            }
        }
        
        internal static string VideoDisplaySize_Size160X120 {
            get {
                return ResourceManager.GetString("VideoDisplaySize_Size160X120", resourceCulture);
            }
        }
        
        internal static string VideoDisplaySize_Size320X240 {
            get {
                return ResourceManager.GetString("VideoDisplaySize_Size320X240", resourceCulture);
            }
        }
        
        internal static string VideoDisplaySize_Size640X480 {
            get {
                return ResourceManager.GetString("VideoDisplaySize_Size640X480", resourceCulture);
            }
        }
        
        internal static string VideoDisplaySizeEnum {
            get {
                return ResourceManager.GetString("VideoDisplaySizeEnum", resourceCulture);
            }
        }
        
        internal static string VideoGridEnum {
            get {
                return ResourceManager.GetString("VideoGridEnum", resourceCulture);
            }
        }
        
        internal static string VideoGridType_Grid1X1 {
            get {
                return ResourceManager.GetString("VideoGridType_Grid1X1", resourceCulture);
            }
        }
        
        internal static string VideoGridType_Grid2X2 {
            get {
                return ResourceManager.GetString("VideoGridType_Grid2X2", resourceCulture);
            }
        }
        
        internal static string VideoGridType_Grid3X3 {
            get {
                return ResourceManager.GetString("VideoGridType_Grid3X3", resourceCulture);
            }
        }
        
        internal static string VideoGridType_Grid4X4 {
            get {
                return ResourceManager.GetString("VideoGridType_Grid4X4", resourceCulture);
            }
        }
        
        internal static string Videoloss {
            get {
                return ResourceManager.GetString("Videoloss", resourceCulture);
            }
        }
        
        internal static string VideoProtocol {
            get {
                return ResourceManager.GetString("VideoProtocol", resourceCulture);
            }
        }
        
        internal static string VideoProtocolEnum {
            get {
                return ResourceManager.GetString("VideoProtocolEnum", resourceCulture);
            }
        }
        
        internal static string VideoProtocolType_Integral {
            get {
                return ResourceManager.GetString("VideoProtocolType_Integral", resourceCulture);
            }
        }
        
        internal static string VideoProtocolType_Intellex {
            get {
                return ResourceManager.GetString("VideoProtocolType_Intellex", resourceCulture);
            }
        }
        
        internal static string VideoProtocolType_Loronix {
            get {
                return ResourceManager.GetString("VideoProtocolType_Loronix", resourceCulture);
            }
        }
        
        internal static string VideoProtocolType_Nice {
            get {
                return ResourceManager.GetString("VideoProtocolType_Nice", resourceCulture);
            }
        }
        
        internal static string VideoServer {
            get {
                return ResourceManager.GetString("VideoServer", resourceCulture);
            }
        }
        
        internal static string VideoServerDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("VideoServerDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string VideoServerDescriptionHelpText {
            get {
                return ResourceManager.GetString("VideoServerDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string VideoServerDescriptionToolTipText {
            get {
                return ResourceManager.GetString("VideoServerDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string VideoServerNameHelpKeyword {
            get {
                return ResourceManager.GetString("VideoServerNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string VideoServerNameHelpText {
            get {
                return ResourceManager.GetString("VideoServerNameHelpText", resourceCulture);
            }
        }
        
        internal static string VideoServerNameToolTipText {
            get {
                return ResourceManager.GetString("VideoServerNameToolTipText", resourceCulture);
            }
        }
        
        internal static string VideoTour {
            get {
                return ResourceManager.GetString("VideoTour", resourceCulture);
            }
        }
        
        internal static string VideoTourDescriptionHelpKeyword {
            get {
                return ResourceManager.GetString("VideoTourDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        internal static string VideoTourDescriptionHelpText {
            get {
                return ResourceManager.GetString("VideoTourDescriptionHelpText", resourceCulture);
            }
        }
        
        internal static string VideoTourDescriptionToolTipText {
            get {
                return ResourceManager.GetString("VideoTourDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string VideoTourNameHelpKeyword {
            get {
                return ResourceManager.GetString("VideoTourNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string VideoTourNameHelpText {
            get {
                return ResourceManager.GetString("VideoTourNameHelpText", resourceCulture);
            }
        }
        
        internal static string VideoTourNameToolTipText {
            get {
                return ResourceManager.GetString("VideoTourNameToolTipText", resourceCulture);
            }
        }
        
        internal static string VideoView {
            get {
                return ResourceManager.GetString("VideoView", resourceCulture);
            }
        }
        
        internal static string VideoViewNameHelpKeyword {
            get {
                return ResourceManager.GetString("VideoViewNameHelpKeyword", resourceCulture);
            }
        }
        
        internal static string VideoViewNameHelpText {
            get {
                return ResourceManager.GetString("VideoViewNameHelpText", resourceCulture);
            }
        }
        
        internal static string VideoViewNameToolTipText {
            get {
                return ResourceManager.GetString("VideoViewNameToolTipText", resourceCulture);
            }
        }
        
        internal static string ViewOrder {
            get {
                return ResourceManager.GetString("ViewOrder", resourceCulture);
            }
        }
        
        internal static string Violated {
            get {
                return ResourceManager.GetString("Violated", resourceCulture);
            }
        }
        
        internal static string VisibleFlag {
            get {
                return ResourceManager.GetString("VisibleFlag", resourceCulture);
            }
        }
        
        internal static string VisitSiteVisitUDFFieldList {
            get {
                return ResourceManager.GetString("VisitSiteVisitUDFFieldList", resourceCulture);
            }
        }
        
        internal static string VisitUDFFieldListTextToolTipText {
            get {
                return ResourceManager.GetString("VisitUDFFieldListTextToolTipText", resourceCulture);
            }
        }
        
        internal static string VolumeFailed {
            get {
                return ResourceManager.GetString("VolumeFailed", resourceCulture);
            }
        }
        
        internal static string Width {
            get {
                return ResourceManager.GetString("Width", resourceCulture);
            }
        }
        
        internal static string Wyreless {
            get {
                return ResourceManager.GetString("Wyreless", resourceCulture);
            }
        }
        
        internal static string XonXoff {
            get {
                return ResourceManager.GetString("XonXoff", resourceCulture);
            }
        }
    }
}
