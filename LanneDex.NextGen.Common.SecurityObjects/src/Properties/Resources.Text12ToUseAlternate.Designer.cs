namespace LanneDex.NextGen.Common.SecurityObjects.Properties {
    using System;
    
    
    internal partial class Resources {
        
        internal static string Text12 {
            get {
                return ResourceManager.GetString("Text12", resourceCulture);
            }
        }
        
        internal static string Text12NotUnique {
            get {
                return ResourceManager.GetString("Text12NotUnique", resourceCulture);
            }
        }
        
        internal static string Text13 {
            get {
                return ResourceManager.GetString("Text13", resourceCulture);
            }
        }
        
        internal static string Text13NotUnique {
            get {
                return ResourceManager.GetString("Text13NotUnique", resourceCulture);
            }
        }
        
        internal static string Text14 {
            get {
                return ResourceManager.GetString("Text14", resourceCulture);
            }
        }
        
        internal static string Text15 {
            get {
                return ResourceManager.GetString("Text15", resourceCulture);
            }
        }
        
        internal static string Text16 {
            get {
                return ResourceManager.GetString("Text16", resourceCulture);
            }
        }
        
        internal static string Text17 {
            get {
                return ResourceManager.GetString("Text17", resourceCulture);
            }
        }
        
        internal static string Text18 {
            get {
                return ResourceManager.GetString("Text18", resourceCulture);
            }
        }
        
        internal static string Text19 {
            get {
                return ResourceManager.GetString("Text19", resourceCulture);
            }
        }
        
        internal static string Text2 {
            get {
                return ResourceManager.GetString("Text2", resourceCulture);
            }
        }
        
        internal static string Text20 {
            get {
                return ResourceManager.GetString("Text20", resourceCulture);
            }
        }
        
        internal static string Text21 {
            get {
                return ResourceManager.GetString("Text21", resourceCulture);
            }
        }
        
        internal static string Text22 {
            get {
                return ResourceManager.GetString("Text22", resourceCulture);
            }
        }
        
        internal static string Text23 {
            get {
                return ResourceManager.GetString("Text23", resourceCulture);
            }
        }
        
        internal static string Text24 {
            get {
                return ResourceManager.GetString("Text24", resourceCulture);
            }
        }
        
        internal static string Text25 {
            get {
                return ResourceManager.GetString("Text25", resourceCulture);
            }
        }
        
        internal static string Text26 {
            get {
                return ResourceManager.GetString("Text26", resourceCulture);
            }
        }
        
        internal static string Text27 {
            get {
                return ResourceManager.GetString("Text27", resourceCulture);
            }
        }
        
        internal static string Text28 {
            get {
                return ResourceManager.GetString("Text28", resourceCulture);
            }
        }
        
        internal static string Text29 {
            get {
                return ResourceManager.GetString("Text29", resourceCulture);
            }
        }
        
        internal static string Text3 {
            get {
                return ResourceManager.GetString("Text3", resourceCulture);
            }
        }
        
        internal static string Text30 {
            get {
                return ResourceManager.GetString("Text30", resourceCulture);
            }
        }
        
        internal static string Text4 {
            get {
                return ResourceManager.GetString("Text4", resourceCulture);
            }
        }
        
        internal static string Text5 {
            get {
                return ResourceManager.GetString("Text5", resourceCulture);
            }
        }
        
        internal static string Text6 {
            get {
                return ResourceManager.GetString("Text6", resourceCulture);
            }
        }
        
        internal static string Text7 {
            get {
                return ResourceManager.GetString("Text7", resourceCulture);
            }
        }
        
        internal static string Text8 {
            get {
                return ResourceManager.GetString("Text8", resourceCulture);
            }
        }
        
        internal static string Text9 {
            get {
                return ResourceManager.GetString("Text9", resourceCulture);
            }
        }
        
        internal static string TextAlignH {
            get {
                return ResourceManager.GetString("TextAlignH", resourceCulture);
            }
        }
        
        internal static string TextAlignV {
            get {
                return ResourceManager.GetString("TextAlignV", resourceCulture);
            }
        }
        
        internal static string TextAngle {
            get {
                return ResourceManager.GetString("TextAngle", resourceCulture);
            }
        }
        
        internal static string TextAsGraphic {
            get {
                return ResourceManager.GetString("TextAsGraphic", resourceCulture);
            }
        }
        
        internal static string TextAutoFitStyle {
            get {
                return ResourceManager.GetString("TextAutoFitStyle", resourceCulture);
            }
        }
        
        internal static string TextBGStyle {
            get {
                return ResourceManager.GetString("TextBGStyle", resourceCulture);
            }
        }
        
        internal static string TextSource {
            get {
                return ResourceManager.GetString("TextSource", resourceCulture);
            }
        }
        
        internal static string TextTooLong {
            get {
                return ResourceManager.GetString("TextTooLong", resourceCulture);
            }
        }
        
        internal static string TextWrapStyle {
            get {
                return ResourceManager.GetString("TextWrapStyle", resourceCulture);
            }
        }
        
        internal static string Thickness {
            get {
                return ResourceManager.GetString("Thickness", resourceCulture);
            }
        }
        
        internal static string ThirdPartyAPI {
            get {
                return ResourceManager.GetString("ThirdPartyAPI", resourceCulture);
            }
        }
        
        internal static string ThresholdToUseFastDownload {
            get {
                return ResourceManager.GetString("ThresholdToUseFastDownload", resourceCulture);
            }
        }
        
        internal static string Thumbnail {
            get {
                return ResourceManager.GetString("Thumbnail", resourceCulture);
            }
        }
        
        internal static string Thursday {
            get {
                return ResourceManager.GetString("Thursday", resourceCulture);
            }
        }
        
        internal static string TimedAPBInterval {
            get {
                return ResourceManager.GetString("TimedAPBInterval", resourceCulture);
            }
        }
        
        internal static string TimedAPBIntervalDisplay {
            get {
                return ResourceManager.GetString("TimedAPBIntervalDisplay", resourceCulture);
            }
        }
        
        internal static string TimedAPBIntervalMask {
            get {
                return ResourceManager.GetString("TimedAPBIntervalMask", resourceCulture);
            }
        }
        
        internal static string TimeFormat {
            get {
                return ResourceManager.GetString("TimeFormat", resourceCulture);
            }
        }
        
        internal static string TimeFormatHHMM {
            get {
                return ResourceManager.GetString("TimeFormatHHMM", resourceCulture);
            }
        }
        
        internal static string TimeIntervalDescription {
            get {
                return ResourceManager.GetString("TimeIntervalDescription", resourceCulture);
            }
        }
        
        internal static string TimeOfInitActivation {
            get {
                return ResourceManager.GetString("TimeOfInitActivation", resourceCulture);
            }
        }
        
        internal static string TimeOut {
            get {
                return ResourceManager.GetString("TimeOut", resourceCulture);
            }
        }
        
        internal static string TimeSpanOfExpiration {
            get {
                return ResourceManager.GetString("TimeSpanOfExpiration", resourceCulture);
            }
        }
        
        internal static string TimeSync {
            get {
                return ResourceManager.GetString("TimeSync", resourceCulture);
            }
        }
        
        internal static string TimeSyncAt {
            get {
                return ResourceManager.GetString("TimeSyncAt", resourceCulture);
            }
        }
        
        internal static string TimeSyncCommand {
            get {
                return ResourceManager.GetString("TimeSyncCommand", resourceCulture);
            }
        }
        
        internal static string TimeZone {
            get {
                return ResourceManager.GetString("TimeZone", resourceCulture);
            }
        }
        
        internal static string TimeZoneDescription {
            get {
                return ResourceManager.GetString("TimeZoneDescription", resourceCulture);
            }
        }
        
        internal static string TimeZoneEnabledHelpKeyword {
            get {
                return ResourceManager.GetString("TimeZoneEnabledHelpKeyword", resourceCulture);
            }
        }
        
        internal static string TimeZoneEnabledHelpText {
            get {
                return ResourceManager.GetString("TimeZoneEnabledHelpText", resourceCulture);
            }
        }
        
        internal static string TimeZoneEnabledToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneEnabledToolTipText", resourceCulture);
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
        
        internal static string TimeZoneNameToolTipText {
            get {
                return ResourceManager.GetString("TimeZoneNameToolTipText", resourceCulture);
            }
        }
        
        internal static string TimeZoneObjectKey {
            get {
                return ResourceManager.GetString("TimeZoneObjectKey", resourceCulture);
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
        
        internal static string TimingPattern_P1000msOn {
            get {
                return ResourceManager.GetString("TimingPattern_P1000msOn", resourceCulture);
            }
        }
        
        internal static string TimingPattern_P100msOn200Off400On {
            get {
                return ResourceManager.GetString("TimingPattern_P100msOn200Off400On", resourceCulture);
            }
        }
        
        internal static string TimingPattern_P100msOn200Off400On200Off100On200Off100On {
            get {
                return ResourceManager.GetString("TimingPattern_P100msOn200Off400On200Off100On200Off100On", resourceCulture);
            }
        }
        
        internal static string TimingPattern_P300msOn300OffRepeat {
            get {
                return ResourceManager.GetString("TimingPattern_P300msOn300OffRepeat", resourceCulture);
            }
        }
        
        internal static string TimingPattern_P400msOn200Off100On {
            get {
                return ResourceManager.GetString("TimingPattern_P400msOn200Off100On", resourceCulture);
            }
        }
        
        internal static string TimingPattern_P400msOn300OffRepeat {
            get {
                return ResourceManager.GetString("TimingPattern_P400msOn300OffRepeat", resourceCulture);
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
        
        internal static string TimingPattern_P700msOn {
            get {
                return ResourceManager.GetString("TimingPattern_P700msOn", resourceCulture);
            }
        }
        
        internal static string TimingPattern_P800msOn800OffRepeat {
            get {
                return ResourceManager.GetString("TimingPattern_P800msOn800OffRepeat", resourceCulture);
            }
        }
        
        internal static string TokenType {
            get {
                return ResourceManager.GetString("TokenType", resourceCulture);
            }
        }
        
        internal static string ToManyApprovalRulesOfTheSameType {
            get {
                return ResourceManager.GetString("ToManyApprovalRulesOfTheSameType", resourceCulture);
            }
        }
        
        internal static string TooManyAperioHubBoardsPerrs485Port {
            get {
                return ResourceManager.GetString("TooManyAperioHubBoardsPerrs485Port", resourceCulture);
            }
        }
        
        internal static string TooManyAperioHubBoardsPerSwitch {
            get {
                return ResourceManager.GetString("TooManyAperioHubBoardsPerSwitch", resourceCulture);
            }
        }
        
        internal static string TooManyAperioReaders {
            get {
                return ResourceManager.GetString("TooManyAperioReaders", resourceCulture);
            }
        }
        
        internal static string TooManyAperioReadersPerrs485Port {
            get {
                return ResourceManager.GetString("TooManyAperioReadersPerrs485Port", resourceCulture);
            }
        }
        
        internal static string TooManyAperioReadersPerSwitch {
            get {
                return ResourceManager.GetString("TooManyAperioReadersPerSwitch", resourceCulture);
            }
        }
        
        internal static string TooManyClearances {
            get {
                return ResourceManager.GetString("TooManyClearances", resourceCulture);
            }
        }
        
        internal static string TooManyClearancesOnAppServer {
            get {
                return ResourceManager.GetString("TooManyClearancesOnAppServer", resourceCulture);
            }
        }
        
        internal static string TooManyComBoardsPerSwitch {
            get {
                return ResourceManager.GetString("TooManyComBoardsPerSwitch", resourceCulture);
            }
        }
        
        internal static string TooManyCredentials {
            get {
                return ResourceManager.GetString("TooManyCredentials", resourceCulture);
            }
        }
        
        internal static string TooManyCustomClearances {
            get {
                return ResourceManager.GetString("TooManyCustomClearances", resourceCulture);
            }
        }
        
        internal static string TooManyCustomClearPerPerson {
            get {
                return ResourceManager.GetString("TooManyCustomClearPerPerson", resourceCulture);
            }
        }
        
        internal static string TooManyCustomClearPerPerson1 {
            get {
                return ResourceManager.GetString("TooManyCustomClearPerPerson1", resourceCulture);
            }
        }
        
        internal static string TooManyElevators {
            get {
                return ResourceManager.GetString("TooManyElevators", resourceCulture);
            }
        }
        
        internal static string TooManyFacilityCodes {
            get {
                return ResourceManager.GetString("TooManyFacilityCodes", resourceCulture);
            }
        }
        
        internal static string TooManyReadersForiSTARComBoard {
            get {
                return ResourceManager.GetString("TooManyReadersForiSTARComBoard", resourceCulture);
            }
        }
        
        internal static string TooManyStarCouplers {
            get {
                return ResourceManager.GetString("TooManyStarCouplers", resourceCulture);
            }
        }
        
        internal static string Top {
            get {
                return ResourceManager.GetString("Top", resourceCulture);
            }
        }
        
        internal static string TotalPageCount {
            get {
                return ResourceManager.GetString("TotalPageCount", resourceCulture);
            }
        }
        
        internal static string TotalRAM {
            get {
                return ResourceManager.GetString("TotalRAM", resourceCulture);
            }
        }
        
        internal static string TotalTroublesCountStatus {
            get {
                return ResourceManager.GetString("TotalTroublesCountStatus", resourceCulture);
            }
        }
        
        internal static string TouchscreenCommandTooLong {
            get {
                return ResourceManager.GetString("TouchscreenCommandTooLong", resourceCulture);
            }
        }
        
        internal static string TouchscreenText {
            get {
                return ResourceManager.GetString("TouchscreenText", resourceCulture);
            }
        }
        
        internal static string TourDocPairNotReplicated {
            get {
                return ResourceManager.GetString("TourDocPairNotReplicated", resourceCulture);
            }
        }
        
        internal static string TourDocumentPairNotReplicated {
            get {
                return ResourceManager.GetString("TourDocumentPairNotReplicated", resourceCulture);
            }
        }
        
        internal static string TourID {
            get {
                return ResourceManager.GetString("TourID", resourceCulture);
            }
        }
        
        internal static string TourKey {
            get {
                return ResourceManager.GetString("TourKey", resourceCulture);
            }
        }
        
        internal static string TourName {
            get {
                return ResourceManager.GetString("TourName", resourceCulture);
            }
        }
        
        internal static string TourNotReplicateDeleteDocument {
            get {
                return ResourceManager.GetString("TourNotReplicateDeleteDocument", resourceCulture);
            }
        }
        
        internal static string TourNotReplicateDeletePersonnel {
            get {
                return ResourceManager.GetString("TourNotReplicateDeletePersonnel", resourceCulture);
            }
        }
        
        internal static string TourRunning {
            get {
                return ResourceManager.GetString("TourRunning", resourceCulture);
            }
        }
        
        internal static string TourState {
            get {
                return ResourceManager.GetString("TourState", resourceCulture);
            }
        }
        
        internal static string TourStatus {
            get {
                return ResourceManager.GetString("TourStatus", resourceCulture);
            }
        }
        
        internal static string TourType {
            get {
                return ResourceManager.GetString("TourType", resourceCulture);
            }
        }
        
        internal static string TourView {
            get {
                return ResourceManager.GetString("TourView", resourceCulture);
            }
        }
        
        internal static string TourViewCameraInfoToolTipText {
            get {
                return ResourceManager.GetString("TourViewCameraInfoToolTipText", resourceCulture);
            }
        }
        
        internal static string TourViewCameraNumberToolTipText {
            get {
                return ResourceManager.GetString("TourViewCameraNumberToolTipText", resourceCulture);
            }
        }
        
        internal static string TourViewCameraTypeToolTipText {
            get {
                return ResourceManager.GetString("TourViewCameraTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string TourViewDescription {
            get {
                return ResourceManager.GetString("TourViewDescription", resourceCulture);
            }
        }
        
        internal static string TourViewDescriptionToolTipText {
            get {
                return ResourceManager.GetString("TourViewDescriptionToolTipText", resourceCulture);
            }
        }
        
        internal static string TourViewDwellTimeToolTipText {
            get {
                return ResourceManager.GetString("TourViewDwellTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string TourViewGridTypeToolTipText {
            get {
                return ResourceManager.GetString("TourViewGridTypeToolTipText", resourceCulture);
            }
        }
        
        internal static string TourViewGUIDToolTipText {
            get {
                return ResourceManager.GetString("TourViewGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string TourViewID {
            get {
                return ResourceManager.GetString("TourViewID", resourceCulture);
            }
        }
        
        internal static string TourViewIPAddressToolTipText {
            get {
                return ResourceManager.GetString("TourViewIPAddressToolTipText", resourceCulture);
            }
        }
        
        internal static string TourViewKey {
            get {
                return ResourceManager.GetString("TourViewKey", resourceCulture);
            }
        }
        
        internal static string TourViewLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("TourViewLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string TourViewLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("TourViewLastModifiedTimeToolTipText", resourceCulture);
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
        
        internal static string TourViewObjectIDToolTipText {
            get {
                return ResourceManager.GetString("TourViewObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string TourViewPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("TourViewPartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string TourViewPatternToolTipText {
            get {
                return ResourceManager.GetString("TourViewPatternToolTipText", resourceCulture);
            }
        }
        
        internal static string TourViewPresetToolTipText {
            get {
                return ResourceManager.GetString("TourViewPresetToolTipText", resourceCulture);
            }
        }
        
        internal static string TourViewProtectedToolTipText {
            get {
                return ResourceManager.GetString("TourViewProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string TourViewSaveToFileToolTipText {
            get {
                return ResourceManager.GetString("TourViewSaveToFileToolTipText", resourceCulture);
            }
        }
        
        internal static string TourViewSnapShotToolTipText {
            get {
                return ResourceManager.GetString("TourViewSnapShotToolTipText", resourceCulture);
            }
        }
        
        internal static string TourViewTemplateToolTipText {
            get {
                return ResourceManager.GetString("TourViewTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string TourViewTourIDToolTipText {
            get {
                return ResourceManager.GetString("TourViewTourIDToolTipText", resourceCulture);
            }
        }
        
        internal static string TourViewViewOrderToolTipText {
            get {
                return ResourceManager.GetString("TourViewViewOrderToolTipText", resourceCulture);
            }
        }
        
        internal static string TPK {
            get {
                return ResourceManager.GetString("TPK", resourceCulture);
            }
        }
        
        internal static string TPKToolTipText {
            get {
                return ResourceManager.GetString("TPKToolTipText", resourceCulture);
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
        
        internal static string TransformType_BCD {
            get {
                return ResourceManager.GetString("TransformType_BCD", resourceCulture);
            }
        }
        
        internal static string TransformType_BCD4Bit {
            get {
                return ResourceManager.GetString("TransformType_BCD4Bit", resourceCulture);
            }
        }
        
        internal static string TransformType_BCDReversed {
            get {
                return ResourceManager.GetString("TransformType_BCDReversed", resourceCulture);
            }
        }
        
        internal static string TransformType_Binary {
            get {
                return ResourceManager.GetString("TransformType_Binary", resourceCulture);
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
        
        internal static string TranslatedString {
            get {
                return ResourceManager.GetString("TranslatedString", resourceCulture);
            }
        }
        
        internal static string TranslatedStringToolTipText {
            get {
                return ResourceManager.GetString("TranslatedStringToolTipText", resourceCulture);
            }
        }
        
        internal static string TransparencyValue {
            get {
                return ResourceManager.GetString("TransparencyValue", resourceCulture);
            }
        }
        
        internal static string Transparent {
            get {
                return ResourceManager.GetString("Transparent", resourceCulture);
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
        
        internal static string True {
            get {
                return ResourceManager.GetString("True", resourceCulture);
            }
        }
        
        internal static string Tuesday {
            get {
                return ResourceManager.GetString("Tuesday", resourceCulture);
            }
        }
        
        internal static string TwoFactorIdentityField {
            get {
                return ResourceManager.GetString("TwoFactorIdentityField", resourceCulture);
            }
        }
        
        internal static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        internal static string TypeToolTipText {
            get {
                return ResourceManager.GetString("TypeToolTipText", resourceCulture);
            }
        }
        
        internal static string UDFFields {
            get {
                return ResourceManager.GetString("UDFFields", resourceCulture);
            }
        }
        
        internal static string UdfValidationError_Enumerations {
            get {
                return ResourceManager.GetString("UdfValidationError_Enumerations", resourceCulture);
            }
        }
        
        internal static string UdfValidationError_IncorrectNumberOfFractionalDigits {
            get {
                return ResourceManager.GetString("UdfValidationError_IncorrectNumberOfFractionalDigits", resourceCulture);
            }
        }
        
        internal static string UdfValidationError_IsMandatory {
            get {
                return ResourceManager.GetString("UdfValidationError_IsMandatory", resourceCulture);
            }
        }
        
        internal static string UdfValidationError_MinMax {
            get {
                return ResourceManager.GetString("UdfValidationError_MinMax", resourceCulture);
            }
        }
        
        internal static string UdfValidationError_NotValidDecimal {
            get {
                return ResourceManager.GetString("UdfValidationError_NotValidDecimal", resourceCulture);
            }
        }
        
        internal static string UISettings {
            get {
                return ResourceManager.GetString("UISettings", resourceCulture);
            }
        }
        
        internal static string Ultra16Reader {
            get {
                return ResourceManager.GetString("Ultra16Reader", resourceCulture);
            }
        }
        
        internal static string Ultra16ReaderToolTipText {
            get {
                return ResourceManager.GetString("Ultra16ReaderToolTipText", resourceCulture);
            }
        }
        
        internal static string UltraReaderMaxStatus_Ultra16Reader {
            get {
                return ResourceManager.GetString("UltraReaderMaxStatus_Ultra16Reader", resourceCulture);
            }
        }
        
        internal static string UltraReaderMaxStatus_Ultra8Reader {
            get {
                return ResourceManager.GetString("UltraReaderMaxStatus_Ultra8Reader", resourceCulture);
            }
        }
        
        internal static string UltraReaderMaxStatus_Unknown {
            get {
                return ResourceManager.GetString("UltraReaderMaxStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string UltraReaderStatus {
            get {
                return ResourceManager.GetString("UltraReaderStatus", resourceCulture);
            }
        }
        
        internal static string UnableToCreateAperioDoor {
            get {
                return ResourceManager.GetString("UnableToCreateAperioDoor", resourceCulture);
            }
        }
        
        internal static string UnableToLocateMigrationVariable {
            get {
                return ResourceManager.GetString("UnableToLocateMigrationVariable", resourceCulture);
            }
        }
        
        internal static string UnableToPropertySetPropertyOnEnablediSTARController {
            get {
                return ResourceManager.GetString("UnableToPropertySetPropertyOnEnablediSTARController", resourceCulture);
            }
        }
        
        internal static string UnableToPropertySetTemplateonEnabledCommPort {
            get {
                return ResourceManager.GetString("UnableToPropertySetTemplateonEnabledCommPort", resourceCulture);
            }
        }
        
        internal static string UnabletoSendEmail {
            get {
                return ResourceManager.GetString("UnabletoSendEmail", resourceCulture);
            }
        }
        
        internal static string UnackedMessagesMax {
            get {
                return ResourceManager.GetString("UnackedMessagesMax", resourceCulture);
            }
        }
        
        internal static string UnifiedJournal {
            get {
                return ResourceManager.GetString("UnifiedJournal", resourceCulture);
            }
        }
        
        internal static string UniquenessAddressReaderOSDP {
            get {
                return ResourceManager.GetString("UniquenessAddressReaderOSDP", resourceCulture);
            }
        }
        
        internal static string UnitClassType {
            get {
                return ResourceManager.GetString("UnitClassType", resourceCulture);
            }
        }
        
        internal static string UnitID {
            get {
                return ResourceManager.GetString("UnitID", resourceCulture);
            }
        }
        
        internal static string UnitName {
            get {
                return ResourceManager.GetString("UnitName", resourceCulture);
            }
        }
        
        internal static string UnitObjectKey {
            get {
                return ResourceManager.GetString("UnitObjectKey", resourceCulture);
            }
        }
        
        internal static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        internal static string UnknownSqlError {
            get {
                return ResourceManager.GetString("UnknownSqlError", resourceCulture);
            }
        }
        
        internal static string UnlockDoorOnRTE {
            get {
                return ResourceManager.GetString("UnlockDoorOnRTE", resourceCulture);
            }
        }
        
        internal static string UnlockGraceTime {
            get {
                return ResourceManager.GetString("UnlockGraceTime", resourceCulture);
            }
        }
        
        internal static string UnlockScheduleKey {
            get {
                return ResourceManager.GetString("UnlockScheduleKey", resourceCulture);
            }
        }
        
        internal static string UnlockSequence {
            get {
                return ResourceManager.GetString("UnlockSequence", resourceCulture);
            }
        }
        
        internal static string UnlockSequenceDescription {
            get {
                return ResourceManager.GetString("UnlockSequenceDescription", resourceCulture);
            }
        }
        
        internal static string UnlockSequenceDoorIDToolTipText {
            get {
                return ResourceManager.GetString("UnlockSequenceDoorIDToolTipText", resourceCulture);
            }
        }
        
        internal static string UnlockSequenceGUIDToolTipText {
            get {
                return ResourceManager.GetString("UnlockSequenceGUIDToolTipText", resourceCulture);
            }
        }
        
        internal static string UnlockSequenceLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("UnlockSequenceLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        internal static string UnlockSequenceLastModifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("UnlockSequenceLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string UnlockSequenceLevelToolTipText {
            get {
                return ResourceManager.GetString("UnlockSequenceLevelToolTipText", resourceCulture);
            }
        }
        
        internal static string UnlockSequenceObjectIDToolTipText {
            get {
                return ResourceManager.GetString("UnlockSequenceObjectIDToolTipText", resourceCulture);
            }
        }
        
        internal static string UnlockSequencePartitionIDToolTipText {
            get {
                return ResourceManager.GetString("UnlockSequencePartitionIDToolTipText", resourceCulture);
            }
        }
        
        internal static string UnlockSequenceProtectedToolTipText {
            get {
                return ResourceManager.GetString("UnlockSequenceProtectedToolTipText", resourceCulture);
            }
        }
        
        internal static string UnlockSequenceShuntTimeToolTipText {
            get {
                return ResourceManager.GetString("UnlockSequenceShuntTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string UnlockSequenceSideToolTipText {
            get {
                return ResourceManager.GetString("UnlockSequenceSideToolTipText", resourceCulture);
            }
        }
        
        internal static string UnlockSequenceTemplateToolTipText {
            get {
                return ResourceManager.GetString("UnlockSequenceTemplateToolTipText", resourceCulture);
            }
        }
        
        internal static string UnlockSequenceUnlockTimeToolTipText {
            get {
                return ResourceManager.GetString("UnlockSequenceUnlockTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string UnlockSequenceWaitTimeToolTipText {
            get {
                return ResourceManager.GetString("UnlockSequenceWaitTimeToolTipText", resourceCulture);
            }
        }
        
        internal static string UnlockTime {
            get {
                return ResourceManager.GetString("UnlockTime", resourceCulture);
            }
        }
        
        internal static string UnsupportedMigrationVariable {
            get {
                return ResourceManager.GetString("UnsupportedMigrationVariable", resourceCulture);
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
        
        internal static string UpdateInterval {
            get {
                return ResourceManager.GetString("UpdateInterval", resourceCulture);
            }
        }
        
        internal static string UpdateSpecifier {
            get {
                return ResourceManager.GetString("UpdateSpecifier", resourceCulture);
            }
        }
        
        internal static string UpdateTimeZoneData {
            get {
                return ResourceManager.GetString("UpdateTimeZoneData", resourceCulture);
            }
        }
        
        internal static string UpdatingCHUIDFieldInvalid {
            get {
                return ResourceManager.GetString("UpdatingCHUIDFieldInvalid", resourceCulture);
            }
        }
        
        internal static string UseActivationDate {
            get {
                return ResourceManager.GetString("UseActivationDate", resourceCulture);
            }
        }
        
        internal static string UseAlternateAccessGrantDenyLEDPattern {
            get {
                return ResourceManager.GetString("UseAlternateAccessGrantDenyLEDPattern", resourceCulture);
            }
        }
    }
}
