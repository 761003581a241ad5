namespace LanneDex.NextGen.Client.ClientComponents.Properties {
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap back {
            get {
                object obj = ResourceManager.GetObject("back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap backHot {
            get {
                object obj = ResourceManager.GetObject("backHot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadActionOnPanelEvent {
            get {
                return ResourceManager.GetString("BadActionOnPanelEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadActivateOutput {
            get {
                return ResourceManager.GetString("BadActivateOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadAdjacentArea {
            get {
                return ResourceManager.GetString("BadAdjacentArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadBoardInDoorLoad {
            get {
                return ResourceManager.GetString("BadBoardInDoorLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadCardFieldLength {
            get {
                return ResourceManager.GetString("BadCardFieldLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadCardFormatField {
            get {
                return ResourceManager.GetString("BadCardFormatField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadCardFormatLength {
            get {
                return ResourceManager.GetString("BadCardFormatLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadCertificateExpirationTime {
            get {
                return ResourceManager.GetString("BadCertificateExpirationTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadDataLength {
            get {
                return ResourceManager.GetString("BadDataLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadDoorSelectedArea {
            get {
                return ResourceManager.GetString("BadDoorSelectedArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadFieldDataValue {
            get {
                return ResourceManager.GetString("BadFieldDataValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadgeObjectsNotSavedForTemplates {
            get {
                return ResourceManager.GetString("BadgeObjectsNotSavedForTemplates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadgeStatus_Activated {
            get {
                return ResourceManager.GetString("BadgeStatus_Activated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadgeStatus_Assigned {
            get {
                return ResourceManager.GetString("BadgeStatus_Assigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadgeStatus_NotIssued {
            get {
                return ResourceManager.GetString("BadgeStatus_NotIssued", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadgeStatus_Returned {
            get {
                return ResourceManager.GetString("BadgeStatus_Returned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadgeStatus_Unknown {
            get {
                return ResourceManager.GetString("BadgeStatus_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadgeViewPrivilegeError {
            get {
                return ResourceManager.GetString("BadgeViewPrivilegeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon BadgingOptionIcon {
            get {
                object obj = ResourceManager.GetObject("BadgingOptionIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadgingOptionsDisplayName {
            get {
                return ResourceManager.GetString("BadgingOptionsDisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadGridDataArea {
            get {
                return ResourceManager.GetString("BadGridDataArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadIPAddress {
            get {
                return ResourceManager.GetString("BadIPAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadPropertyForPanelEvent {
            get {
                return ResourceManager.GetString("BadPropertyForPanelEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadReaderSelectedArea {
            get {
                return ResourceManager.GetString("BadReaderSelectedArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadReadLimit {
            get {
                return ResourceManager.GetString("BadReadLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadStartPosition {
            get {
                return ResourceManager.GetString("BadStartPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadTriggerActionProperty {
            get {
                return ResourceManager.GetString("BadTriggerActionProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BadTriggerActionValue {
            get {
                return ResourceManager.GetString("BadTriggerActionValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BatchPrintFailed {
            get {
                return ResourceManager.GetString("BatchPrintFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BatchPrintLostStolenDisabled {
            get {
                return ResourceManager.GetString("BatchPrintLostStolenDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BatchPrintNoBadge {
            get {
                return ResourceManager.GetString("BatchPrintNoBadge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BatchPrintNoCardsFound {
            get {
                return ResourceManager.GetString("BatchPrintNoCardsFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BatchPrintPersonError {
            get {
                return ResourceManager.GetString("BatchPrintPersonError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BatchPrintTitle {
            get {
                return ResourceManager.GetString("BatchPrintTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BatchPrintVerbDisplayName {
            get {
                return ResourceManager.GetString("BatchPrintVerbDisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BatchPrintWarning {
            get {
                return ResourceManager.GetString("BatchPrintWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BatteryInstallDate {
            get {
                return ResourceManager.GetString("BatteryInstallDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BatteryLow {
            get {
                return ResourceManager.GetString("BatteryLow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Bell_off {
            get {
                object obj = ResourceManager.GetObject("Bell_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Bell_on {
            get {
                object obj = ResourceManager.GetObject("Bell_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Bell1_off {
            get {
                object obj = ResourceManager.GetObject("Bell1_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Bell1_on {
            get {
                object obj = ResourceManager.GetObject("Bell1_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BitMap {
            get {
                return ResourceManager.GetString("BitMap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BlankBadgeLayoutName {
            get {
                return ResourceManager.GetString("BlankBadgeLayoutName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BlankiStarController {
            get {
                return ResourceManager.GetString("BlankiStarController", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BlankMACAddress {
            get {
                return ResourceManager.GetString("BlankMACAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BLESmartReadersNotAllowedOfflineModeIPACM {
            get {
                return ResourceManager.GetString("BLESmartReadersNotAllowedOfflineModeIPACM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon board {
            get {
                object obj = ResourceManager.GetObject("board", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BoardNameFormat {
            get {
                return ResourceManager.GetString("BoardNameFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BoardsPage {
            get {
                return ResourceManager.GetString("BoardsPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string BothUseDHCPIPAddressNotSet {
            get {
                return ResourceManager.GetString("BothUseDHCPIPAddressNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ButtonsTooltip {
            get {
                return ResourceManager.GetString("ButtonsTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ButtonUnfinishedItems {
            get {
                return ResourceManager.GetString("ButtonUnfinishedItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CACertificateCreationDateTooltip {
            get {
                return ResourceManager.GetString("CACertificateCreationDateTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CACertificateCreationFailed {
            get {
                return ResourceManager.GetString("CACertificateCreationFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CACertificateErrorOnLoad {
            get {
                return ResourceManager.GetString("CACertificateErrorOnLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CACertificateExpiresTooltip {
            get {
                return ResourceManager.GetString("CACertificateExpiresTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CACertificateGenerationFailed {
            get {
                return ResourceManager.GetString("CACertificateGenerationFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CACertificateName {
            get {
                return ResourceManager.GetString("CACertificateName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CACertificateNameTooltip {
            get {
                return ResourceManager.GetString("CACertificateNameTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CACityTooltip {
            get {
                return ResourceManager.GetString("CACityTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CACompanyTooltip {
            get {
                return ResourceManager.GetString("CACompanyTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CACountryCodeTooltip {
            get {
                return ResourceManager.GetString("CACountryCodeTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CAEmailAddressTooltip {
            get {
                return ResourceManager.GetString("CAEmailAddressTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CAExpirationDateTooltip {
            get {
                return ResourceManager.GetString("CAExpirationDateTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string Camera {
            get {
                return ResourceManager.GetString("Camera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CameraAction01 {
            get {
                return ResourceManager.GetString("CameraAction01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CameraAction02 {
            get {
                return ResourceManager.GetString("CameraAction02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CameraAction03 {
            get {
                return ResourceManager.GetString("CameraAction03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CameraAlarm01 {
            get {
                return ResourceManager.GetString("CameraAlarm01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CameraAlarm02 {
            get {
                return ResourceManager.GetString("CameraAlarm02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CameraAlarm03 {
            get {
                return ResourceManager.GetString("CameraAlarm03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CameraAlarm04 {
            get {
                return ResourceManager.GetString("CameraAlarm04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CameraAlarm05 {
            get {
                return ResourceManager.GetString("CameraAlarm05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CameraAlarm06 {
            get {
                return ResourceManager.GetString("CameraAlarm06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CameraAlarm07 {
            get {
                return ResourceManager.GetString("CameraAlarm07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CameraAlarm08 {
            get {
                return ResourceManager.GetString("CameraAlarm08", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CameraAlarm09 {
            get {
                return ResourceManager.GetString("CameraAlarm09", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CameraAlarm10 {
            get {
                return ResourceManager.GetString("CameraAlarm10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CameraAlarm11 {
            get {
                return ResourceManager.GetString("CameraAlarm11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CameraAlarm12 {
            get {
                return ResourceManager.GetString("CameraAlarm12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CameraAlarm13 {
            get {
                return ResourceManager.GetString("CameraAlarm13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CameraAlarm14 {
            get {
                return ResourceManager.GetString("CameraAlarm14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CameraAlarm15 {
            get {
                return ResourceManager.GetString("CameraAlarm15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CameraAlarm16 {
            get {
                return ResourceManager.GetString("CameraAlarm16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CameraNumber {
            get {
                return ResourceManager.GetString("CameraNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CameraNumberOutOfRange {
            get {
                return ResourceManager.GetString("CameraNumberOutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CancelGuardTourVerb {
            get {
                return ResourceManager.GetString("CancelGuardTourVerb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CannotChangeApprovalRuleForPendingReq {
            get {
                return ResourceManager.GetString("CannotChangeApprovalRuleForPendingReq", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CannotChangeDisableOfflineModeDoorsUsingOnlineModeReaders {
            get {
                return ResourceManager.GetString("CannotChangeDisableOfflineModeDoorsUsingOnlineModeReaders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CannotChangeDisableOfflineModeDoorsUsingReaders {
            get {
                return ResourceManager.GetString("CannotChangeDisableOfflineModeDoorsUsingReaders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CannotCheckForDups {
            get {
                return ResourceManager.GetString("CannotCheckForDups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CannotCreateiStarAperioDoor {
            get {
                return ResourceManager.GetString("CannotCreateiStarAperioDoor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CannotExecuteSwipeShowAction {
            get {
                return ResourceManager.GetString("CannotExecuteSwipeShowAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CannotRemoveCheckedInVisitor {
            get {
                return ResourceManager.GetString("CannotRemoveCheckedInVisitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CanNotRetrieveVideo {
            get {
                return ResourceManager.GetString("CanNotRetrieveVideo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CantActivateNoPerson {
            get {
                return ResourceManager.GetString("CantActivateNoPerson", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CantActLostStolen {
            get {
                return ResourceManager.GetString("CantActLostStolen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CantSaveForm {
            get {
                return ResourceManager.GetString("CantSaveForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CAOrganizationUnitTooltip {
            get {
                return ResourceManager.GetString("CAOrganizationUnitTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string Capture {
            get {
                return ResourceManager.GetString("Capture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CapturePortrait {
            get {
                return ResourceManager.GetString("CapturePortrait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CaptureVerb {
            get {
                return ResourceManager.GetString("CaptureVerb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CARD_FORMAT_INCORRECT_FOR_READER {
            get {
                return ResourceManager.GetString("CARD_FORMAT_INCORRECT_FOR_READER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardAccess {
            get {
                return ResourceManager.GetString("CardAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon cardAdmit24 {
            get {
                object obj = ResourceManager.GetObject("cardAdmit24", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap cardAdmit241 {
            get {
                object obj = ResourceManager.GetObject("cardAdmit241", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardAndPINRequired {
            get {
                return ResourceManager.GetString("CardAndPINRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardDisabled {
            get {
                return ResourceManager.GetString("CardDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon CardFormat {
            get {
                object obj = ResourceManager.GetObject("CardFormat", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardFormatFacilityValueWithOffsetInvalidMessage {
            get {
                return ResourceManager.GetString("CardFormatFacilityValueWithOffsetInvalidMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardFormatFieldsTooLong {
            get {
                return ResourceManager.GetString("CardFormatFieldsTooLong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardFormatFieldsTooShort {
            get {
                return ResourceManager.GetString("CardFormatFieldsTooShort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardFormatHasUnknownControllerType {
            get {
                return ResourceManager.GetString("CardFormatHasUnknownControllerType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardFormatInvalid {
            get {
                return ResourceManager.GetString("CardFormatInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardFormatMisconfigured {
            get {
                return ResourceManager.GetString("CardFormatMisconfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardFormatNeedInt {
            get {
                return ResourceManager.GetString("CardFormatNeedInt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardFormatOffsetHasFacilityAndSite {
            get {
                return ResourceManager.GetString("CardFormatOffsetHasFacilityAndSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardFormatOffsetNoNullValueAllowed {
            get {
                return ResourceManager.GetString("CardFormatOffsetNoNullValueAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardFormatOffsetRangeInvalid {
            get {
                return ResourceManager.GetString("CardFormatOffsetRangeInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardFormatOverlapWarning {
            get {
                return ResourceManager.GetString("CardFormatOverlapWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardFormatPersonnelGroupToolTipText {
            get {
                return ResourceManager.GetString("CardFormatPersonnelGroupToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardHasDuplicate {
            get {
                return ResourceManager.GetString("CardHasDuplicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardHasInvalidFormat {
            get {
                return ResourceManager.GetString("CardHasInvalidFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon cardReject24 {
            get {
                object obj = ResourceManager.GetObject("cardReject24", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap cardReject241 {
            get {
                object obj = ResourceManager.GetObject("cardReject241", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardSuccessfullyUpdate {
            get {
                return ResourceManager.GetString("CardSuccessfullyUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardSwipeCounter {
            get {
                return ResourceManager.GetString("CardSwipeCounter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardTypes {
            get {
                return ResourceManager.GetString("CardTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardTypeVenderEnum_FASC_N {
            get {
                return ResourceManager.GetString("CardTypeVenderEnum_FASC_N", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardTypeVenderEnum_HID_BLE {
            get {
                return ResourceManager.GetString("CardTypeVenderEnum_HID_BLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardTypeVenderEnum_iClass {
            get {
                return ResourceManager.GetString("CardTypeVenderEnum_iClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardTypeVenderEnum_Mifare {
            get {
                return ResourceManager.GetString("CardTypeVenderEnum_Mifare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardTypeVenderEnum_Prox {
            get {
                return ResourceManager.GetString("CardTypeVenderEnum_Prox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CardTypeVenderEnum_Seos {
            get {
                return ResourceManager.GetString("CardTypeVenderEnum_Seos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CarpoolAreaMustHaveAPB {
            get {
                return ResourceManager.GetString("CarpoolAreaMustHaveAPB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CarpoolMembersInArea {
            get {
                return ResourceManager.GetString("CarpoolMembersInArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CAStateProvinceTooltip {
            get {
                return ResourceManager.GetString("CAStateProvinceTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string Category {
            get {
                return ResourceManager.GetString("Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CCUREIDPrint {
            get {
                return ResourceManager.GetString("CCUREIDPrint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertficateCountry {
            get {
                return ResourceManager.GetString("CertficateCountry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateBadController {
            get {
                return ResourceManager.GetString("CertificateBadController", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateChangePolicyWarningController {
            get {
                return ResourceManager.GetString("CertificateChangePolicyWarningController", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateChangePolicyWarningDefault {
            get {
                return ResourceManager.GetString("CertificateChangePolicyWarningDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateChangePolicyWarningHost {
            get {
                return ResourceManager.GetString("CertificateChangePolicyWarningHost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateChangeThirdPartyWarning {
            get {
                return ResourceManager.GetString("CertificateChangeThirdPartyWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateCountErrorOnSave {
            get {
                return ResourceManager.GetString("CertificateCountErrorOnSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateCreateHost {
            get {
                return ResourceManager.GetString("CertificateCreateHost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateCreateRoot {
            get {
                return ResourceManager.GetString("CertificateCreateRoot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateDefaultCreateFailed {
            get {
                return ResourceManager.GetString("CertificateDefaultCreateFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateDefaultMac {
            get {
                return ResourceManager.GetString("CertificateDefaultMac", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateDefaultsCreated {
            get {
                return ResourceManager.GetString("CertificateDefaultsCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateDirRequired {
            get {
                return ResourceManager.GetString("CertificateDirRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateExporting {
            get {
                return ResourceManager.GetString("CertificateExporting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateExportingError {
            get {
                return ResourceManager.GetString("CertificateExportingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateFileReadFail {
            get {
                return ResourceManager.GetString("CertificateFileReadFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateFileRequired {
            get {
                return ResourceManager.GetString("CertificateFileRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateImportFailed {
            get {
                return ResourceManager.GetString("CertificateImportFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateImportKeyFailed {
            get {
                return ResourceManager.GetString("CertificateImportKeyFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateLoadBoth {
            get {
                return ResourceManager.GetString("CertificateLoadBoth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateLoadHost {
            get {
                return ResourceManager.GetString("CertificateLoadHost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateLoadRoot {
            get {
                return ResourceManager.GetString("CertificateLoadRoot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateMissingData {
            get {
                return ResourceManager.GetString("CertificateMissingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateNameEmpty {
            get {
                return ResourceManager.GetString("CertificateNameEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateNamePrefix {
            get {
                return ResourceManager.GetString("CertificateNamePrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateNameSuffix {
            get {
                return ResourceManager.GetString("CertificateNameSuffix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateNoCertificate {
            get {
                return ResourceManager.GetString("CertificateNoCertificate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificatePolicyWarningCaption {
            get {
                return ResourceManager.GetString("CertificatePolicyWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateRootWarning {
            get {
                return ResourceManager.GetString("CertificateRootWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateRootWarningCaption {
            get {
                return ResourceManager.GetString("CertificateRootWarningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CertificateSignatureRequestWarning {
            get {
                return ResourceManager.GetString("CertificateSignatureRequestWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ChangeCHUIDFormat {
            get {
                return ResourceManager.GetString("ChangeCHUIDFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ChangingApprovalRuleForPendingRequests {
            get {
                return ResourceManager.GetString("ChangingApprovalRuleForPendingRequests", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string ChangingApprovalRuleWarning {
            get {
                return ResourceManager.GetString("ChangingApprovalRuleWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CheckAllControllersTooltip {
            get {
                return ResourceManager.GetString("CheckAllControllersTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CheckBoxDisableOfflineModeToolTipText {
            get {
                return ResourceManager.GetString("CheckBoxDisableOfflineModeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CheckBoxPoEBoardInstalledToolTipText {
            get {
                return ResourceManager.GetString("CheckBoxPoEBoardInstalledToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CheckCACreateTooltip {
            get {
                return ResourceManager.GetString("CheckCACreateTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CheckCHUIDCanceled {
            get {
                return ResourceManager.GetString("CheckCHUIDCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CheckCompletedSuccessfully {
            get {
                return ResourceManager.GetString("CheckCompletedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CheckCompletedWithErrors {
            get {
                return ResourceManager.GetString("CheckCompletedWithErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CheckControllerCreateTooltip {
            get {
                return ResourceManager.GetString("CheckControllerCreateTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CheckHostCreateTooltip {
            get {
                return ResourceManager.GetString("CheckHostCreateTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CheckInColumnHeader {
            get {
                return ResourceManager.GetString("CheckInColumnHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CheckInFormTitle {
            get {
                return ResourceManager.GetString("CheckInFormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CheckInFormTitleFormat {
            get {
                return ResourceManager.GetString("CheckInFormTitleFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CheckingForDups {
            get {
                return ResourceManager.GetString("CheckingForDups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon CheckinSite {
            get {
                object obj = ResourceManager.GetObject("CheckinSite", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CheckInVerb {
            get {
                return ResourceManager.GetString("CheckInVerb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon CheckInVisitForm {
            get {
                object obj = ResourceManager.GetObject("CheckInVisitForm", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CheckInVisitorsVerb {
            get {
                return ResourceManager.GetString("CheckInVisitorsVerb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CheckOutColumnHeader {
            get {
                return ResourceManager.GetString("CheckOutColumnHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CheckOutFormTitle {
            get {
                return ResourceManager.GetString("CheckOutFormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CheckOutVerb {
            get {
                return ResourceManager.GetString("CheckOutVerb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon CheckOutVisitForm {
            get {
                object obj = ResourceManager.GetObject("CheckOutVisitForm", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CheckOutVisitorsVerb {
            get {
                return ResourceManager.GetString("CheckOutVisitorsVerb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CHUIDCaptionFoundInvalidCredentials {
            get {
                return ResourceManager.GetString("CHUIDCaptionFoundInvalidCredentials", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CHUIDDialogCancelCHUIDUpdate {
            get {
                return ResourceManager.GetString("CHUIDDialogCancelCHUIDUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CHUIDDialogCHUIDUpdateEditWarning {
            get {
                return ResourceManager.GetString("CHUIDDialogCHUIDUpdateEditWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CHUIDDialogCHUIDUpdateOperationCanceled {
            get {
                return ResourceManager.GetString("CHUIDDialogCHUIDUpdateOperationCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CHUIDDialogLoadCredentialsWithFormat {
            get {
                return ResourceManager.GetString("CHUIDDialogLoadCredentialsWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CHUIDDialogLoadCredentialsWithoutFormaCHUIDDialogt {
            get {
                return ResourceManager.GetString("CHUIDDialogLoadCredentialsWithoutFormaCHUIDDialogt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CHUIDDialogNewCHUIDLength {
            get {
                return ResourceManager.GetString("CHUIDDialogNewCHUIDLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CHUIDDialogOperationLongTimeWarning {
            get {
                return ResourceManager.GetString("CHUIDDialogOperationLongTimeWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CHUIDDialogOperationMustCompleteWarning {
            get {
                return ResourceManager.GetString("CHUIDDialogOperationMustCompleteWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string CHUIDDialogUpdatingCHUIDS {
            get {
                return ResourceManager.GetString("CHUIDDialogUpdatingCHUIDS", resourceCulture);
            }
        }
    }
}
