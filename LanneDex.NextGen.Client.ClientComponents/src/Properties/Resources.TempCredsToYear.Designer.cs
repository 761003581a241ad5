namespace LanneDex.NextGen.Client.ClientComponents.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to This temporary credential could not be activated. Please fix the problems and try again..
        /// </summary>
        public static string TempCredsActFailed {
            get {
                return ResourceManager.GetString("TempCredsActFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This temporary credential has been activated..
        /// </summary>
        public static string TempCredsActivated {
            get {
                return ResourceManager.GetString("TempCredsActivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The emergency activation of this temporary credential, completed successfully..
        /// </summary>
        public static string TempCredsActSuccess {
            get {
                return ResourceManager.GetString("TempCredsActSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Template.
        /// </summary>
        public static string Template {
            get {
                return ResourceManager.GetString("Template", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temporary.
        /// </summary>
        public static string Temporary {
            get {
                return ResourceManager.GetString("Temporary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All credentials from temporary credential &apos;{0}&apos; have been loaded to all controllers in the Temporary Credential Group that owns this Site..
        /// </summary>
        public static string TemporaryCredentialActivated {
            get {
                return ResourceManager.GetString("TemporaryCredentialActivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test.
        /// </summary>
        public static string Test {
            get {
                return ResourceManager.GetString("Test", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1.
        /// </summary>
        public static string Text1 {
            get {
                return ResourceManager.GetString("Text1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 10.
        /// </summary>
        public static string Text10 {
            get {
                return ResourceManager.GetString("Text10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 11.
        /// </summary>
        public static string Text11 {
            get {
                return ResourceManager.GetString("Text11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 12.
        /// </summary>
        public static string Text12 {
            get {
                return ResourceManager.GetString("Text12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 13.
        /// </summary>
        public static string Text13 {
            get {
                return ResourceManager.GetString("Text13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 14.
        /// </summary>
        public static string Text14 {
            get {
                return ResourceManager.GetString("Text14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 15.
        /// </summary>
        public static string Text15 {
            get {
                return ResourceManager.GetString("Text15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 16.
        /// </summary>
        public static string Text16 {
            get {
                return ResourceManager.GetString("Text16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 17.
        /// </summary>
        public static string Text17 {
            get {
                return ResourceManager.GetString("Text17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 18.
        /// </summary>
        public static string Text18 {
            get {
                return ResourceManager.GetString("Text18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 19.
        /// </summary>
        public static string Text19 {
            get {
                return ResourceManager.GetString("Text19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2.
        /// </summary>
        public static string Text2 {
            get {
                return ResourceManager.GetString("Text2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 20.
        /// </summary>
        public static string Text20 {
            get {
                return ResourceManager.GetString("Text20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 21.
        /// </summary>
        public static string Text21 {
            get {
                return ResourceManager.GetString("Text21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 22.
        /// </summary>
        public static string Text22 {
            get {
                return ResourceManager.GetString("Text22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 23.
        /// </summary>
        public static string Text23 {
            get {
                return ResourceManager.GetString("Text23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 24.
        /// </summary>
        public static string Text24 {
            get {
                return ResourceManager.GetString("Text24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 25.
        /// </summary>
        public static string Text25 {
            get {
                return ResourceManager.GetString("Text25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3.
        /// </summary>
        public static string Text3 {
            get {
                return ResourceManager.GetString("Text3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4.
        /// </summary>
        public static string Text4 {
            get {
                return ResourceManager.GetString("Text4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 5.
        /// </summary>
        public static string Text5 {
            get {
                return ResourceManager.GetString("Text5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 6.
        /// </summary>
        public static string Text6 {
            get {
                return ResourceManager.GetString("Text6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 7.
        /// </summary>
        public static string Text7 {
            get {
                return ResourceManager.GetString("Text7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 8.
        /// </summary>
        public static string Text8 {
            get {
                return ResourceManager.GetString("Text8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 9.
        /// </summary>
        public static string Text9 {
            get {
                return ResourceManager.GetString("Text9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap textover {
            get {
                object obj = ResourceManager.GetObject("textover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value supplied for the field &apos;{0}&apos; is too long..
        /// </summary>
        public static string TextValueTooLong {
            get {
                return ResourceManager.GetString("TextValueTooLong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Third Party Applications.
        /// </summary>
        public static string ThirdPartyApps {
            get {
                return ResourceManager.GetString("ThirdPartyApps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hour must be between 0 and 23..
        /// </summary>
        public static string TimeSyncHourOutOfRange {
            get {
                return ResourceManager.GetString("TimeSyncHourOutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minute must be between 0 and 59..
        /// </summary>
        public static string TimeSyncMinuteOutOfRange {
            get {
                return ResourceManager.GetString("TimeSyncMinuteOutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Second must be between 0 and 23..
        /// </summary>
        public static string TimeSyncSecondOutOfRange {
            get {
                return ResourceManager.GetString("TimeSyncSecondOutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time zone mismatch detected. {0} is reporting a time zone of &apos;{1}&apos; while this iSTAR has been configured to &apos;{2}&apos;. Please visit the iSTAR General tab and check this controller&apos;s time zone setting..
        /// </summary>
        public static string TimeZoneMismatchWarning {
            get {
                return ResourceManager.GetString("TimeZoneMismatchWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select a time zone..
        /// </summary>
        public static string TimeZoneRequired {
            get {
                return ResourceManager.GetString("TimeZoneRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to iSTAR Controller.
        /// </summary>
        public static string TitleiSTARController {
            get {
                return ResourceManager.GetString("TitleiSTARController", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to #.
        /// </summary>
        public static string TitleNumber {
            get {
                return ResourceManager.GetString("TitleNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tools And Options.
        /// </summary>
        public static string ToolsAndOptions {
            get {
                return ResourceManager.GetString("ToolsAndOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click to select image.
        /// </summary>
        public static string Tooltip_ClickToSelectImage {
            get {
                return ResourceManager.GetString("Tooltip_ClickToSelectImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only one card can be associated with each badge..
        /// </summary>
        public static string TooManyCards {
            get {
                return ResourceManager.GetString("TooManyCards", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have exceeded the maximun number of clearances allowed by the system..
        /// </summary>
        public static string TooManyClearances {
            get {
                return ResourceManager.GetString("TooManyClearances", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have exceeded the maximum number of credentials allowed by the system..
        /// </summary>
        public static string TooManyCredentials {
            get {
                return ResourceManager.GetString("TooManyCredentials", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value &apos;{0}&apos; exceeds the allowable number of digits &apos;{1}&apos;..
        /// </summary>
        public static string TooManyDigits {
            get {
                return ResourceManager.GetString("TooManyDigits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tour.
        /// </summary>
        public static string Tour {
            get {
                return ResourceManager.GetString("Tour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap tour256 {
            get {
                object obj = ResourceManager.GetObject("tour256", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [Tour Required].
        /// </summary>
        public static string TourRequired {
            get {
                return ResourceManager.GetString("TourRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to true.
        /// </summary>
        public static string True {
            get {
                return ResourceManager.GetString("True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Allows specified system variable value to identify each badge holder. Maximum of 49 characters..
        /// </summary>
        public static string TwoFactorIdentitySysVarHelpText {
            get {
                return ResourceManager.GetString("TwoFactorIdentitySysVarHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Variable on Badge:.
        /// </summary>
        public static string TwoFactorIdentitySysVarLabel {
            get {
                return ResourceManager.GetString("TwoFactorIdentitySysVarLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TypeG.
        /// </summary>
        public static string TypeIStarClassicPro {
            get {
                return ResourceManager.GetString("TypeIStarClassicPro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ultra.
        /// </summary>
        public static string TypeIStarEdge {
            get {
                return ResourceManager.GetString("TypeIStarEdge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Universal.
        /// </summary>
        public static string TypeIStarEx {
            get {
                return ResourceManager.GetString("TypeIStarEx", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Universal Plus.
        /// </summary>
        public static string TypeIStarExEdge {
            get {
                return ResourceManager.GetString("TypeIStarExEdge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UDF.
        /// </summary>
        public static string UDF {
            get {
                return ResourceManager.GetString("UDF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your custom library for your custom user-defined field is missing. None of this custom user-defined field will be imported..
        /// </summary>
        public static string UDFValidationError_CustomControlMissing {
            get {
                return ResourceManager.GetString("UDFValidationError_CustomControlMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to e100.
        /// </summary>
        public static string UltraEthernet100MB {
            get {
                return ResourceManager.GetString("UltraEthernet100MB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to e1000.
        /// </summary>
        public static string UltraEthernet1GB {
            get {
                return ResourceManager.GetString("UltraEthernet1GB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to APC user firmware update settings are not configured. Please visit Control-&gt;Design-&gt;Reader Expansion Panels-&gt;Firmware to configure the settings and any additional controllers in which this expansion panel connects to..
        /// </summary>
        public static string UltraFirmwareUpdateNotConfigured {
            get {
                return ResourceManager.GetString("UltraFirmwareUpdateNotConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check to be sure there is sufficient database memory available on the selected iSTAR(s) to store the supplied number of active tasks. Call &apos;DBChk&apos; with the &apos;F&apos; switch to verify database space available..
        /// </summary>
        public static string UltraFreeDBMemoryTooltip {
            get {
                return ResourceManager.GetString("UltraFreeDBMemoryTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check to be sure there is sufficient RAM space available on the selected iSTAR(s) to store the supplied number of active tasks. Call &apos;mc&apos; for details..
        /// </summary>
        public static string UltraFreeRamMemoryTooltip {
            get {
                return ResourceManager.GetString("UltraFreeRamMemoryTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The firmware update server for APC expansion panel updates at address {0} can&apos;t be contacted. Please verify the controller is able to contact the server and that all configuration settings are correct..
        /// </summary>
        public static string UltraFWUpdateServerNotFound {
            get {
                return ResourceManager.GetString("UltraFWUpdateServerNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This master controller does not support alternate masters..
        /// </summary>
        public static string UltraNoAlternateMasterSupport {
            get {
                return ResourceManager.GetString("UltraNoAlternateMasterSupport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check to be sure there is sufficient database memory available on the selected iSTAR(s) to store the supplied number of active tasks. Call &apos;DBChk&apos; with the &apos;F&apos; switch to verify database space available..
        /// </summary>
        public static string UltraTotalDBMemoryTooltip {
            get {
                return ResourceManager.GetString("UltraTotalDBMemoryTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check to be sure there is sufficient RAM space available on the selected iSTAR(s) to store the supplied number of active tasks. Call &apos;mc&apos; for details..
        /// </summary>
        public static string UltraTotalRamMemoryTooltip {
            get {
                return ResourceManager.GetString("UltraTotalRamMemoryTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot edit badge..
        /// </summary>
        public static string UnableEditBadge {
            get {
                return ResourceManager.GetString("UnableEditBadge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to enroll smart card - {0}. You can skip the smart card enrollment at this point and return later to manually complete the process in the Badges main table if needed..
        /// </summary>
        public static string UnableEnrollSmartCard {
            get {
                return ResourceManager.GetString("UnableEnrollSmartCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to assign one or more clearances from the selected clearance tree to the selected personnel record..
        /// </summary>
        public static string UnableToAssignClearanceToSelectedPersonnel {
            get {
                return ResourceManager.GetString("UnableToAssignClearanceToSelectedPersonnel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to determine if video server is online or offline..
        /// </summary>
        public static string UnableToDetermineVideoServerUp {
            get {
                return ResourceManager.GetString("UnableToDetermineVideoServerUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to disable the first CHUID format because it is the currently selected credential format to use..
        /// </summary>
        public static string UnableToDisableCurrentlyUsedCHUIDFormat {
            get {
                return ResourceManager.GetString("UnableToDisableCurrentlyUsedCHUIDFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to find personnel type ID with enrollment value: {0}.
        /// </summary>
        public static string UnableToFindPersonnelTypeIDWithEnrollValue {
            get {
                return ResourceManager.GetString("UnableToFindPersonnelTypeIDWithEnrollValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to proceed..
        /// </summary>
        public static string UnableToProceed {
            get {
                return ResourceManager.GetString("UnableToProceed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to retrieve requested video..
        /// </summary>
        public static string UnableToRetrieveRequestedVideo {
            get {
                return ResourceManager.GetString("UnableToRetrieveRequestedVideo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unshunt.
        /// </summary>
        public static string UncontrolAccess {
            get {
                return ResourceManager.GetString("UncontrolAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown controller type..
        /// </summary>
        public static string UnknownControllerType {
            get {
                return ResourceManager.GetString("UnknownControllerType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown controller type - {0}. This file will not be processed..
        /// </summary>
        public static string UnknownControllerTypeInDoorLoad {
            get {
                return ResourceManager.GetString("UnknownControllerTypeInDoorLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown controller type - {0}. This file can&apos;t be processed..
        /// </summary>
        public static string UnknownControllerTypeInElevatorLoad {
            get {
                return ResourceManager.GetString("UnknownControllerTypeInElevatorLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown error occurred: .
        /// </summary>
        public static string UnknownError {
            get {
                return ResourceManager.GetString("UnknownError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unlock.
        /// </summary>
        public static string Unlock {
            get {
                return ResourceManager.GetString("Unlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [Unrecognized Enrollment Key].
        /// </summary>
        public static string UnrecognizedEnrollmentKey {
            get {
                return ResourceManager.GetString("UnrecognizedEnrollmentKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [Unrecognized Enrollment Value].
        /// </summary>
        public static string UnrecognizedEnrollmentValue {
            get {
                return ResourceManager.GetString("UnrecognizedEnrollmentValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unshunt.
        /// </summary>
        public static string Unshunt {
            get {
                return ResourceManager.GetString("Unshunt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Up {
            get {
                object obj = ResourceManager.GetObject("Up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update Disabled.
        /// </summary>
        public static string UpdateDisabled {
            get {
                return ResourceManager.GetString("UpdateDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update Firmware.
        /// </summary>
        public static string UpdateFirmware {
            get {
                return ResourceManager.GetString("UpdateFirmware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Update Attempt: Cannot update the selected expansion panel as the parent active processor for at least one selected panel is an iSTAR APC. You can only update APC parented expansion panels one at a time through Third Party App 1 on an iSTAR Util, or upon joining an APC to an iSTAR net..
        /// </summary>
        public static string UpdateNotAllowedApc {
            get {
                return ResourceManager.GetString("UpdateNotAllowedApc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating Firmware.
        /// </summary>
        public static string UpdatingFirmware {
            get {
                return ResourceManager.GetString("UpdatingFirmware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This controller is currently running firmware version {0}. The automatic firmware update tool will only work on controllers which support APC Firmware update..
        /// </summary>
        public static string UpdatingFirmwareTo {
            get {
                return ResourceManager.GetString("UpdatingFirmwareTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upgrade Board.
        /// </summary>
        public static string UpgradeBoard {
            get {
                return ResourceManager.GetString("UpgradeBoard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use DHCP.
        /// </summary>
        public static string UseDHCP {
            get {
                return ResourceManager.GetString("UseDHCP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use DHCP.
        /// </summary>
        public static string UseDHCP2 {
            get {
                return ResourceManager.GetString("UseDHCP2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Capacity:.
        /// </summary>
        public static string UserCapacity {
            get {
                return ResourceManager.GetString("UserCapacity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You may not modify records of a higher user group that yours..
        /// </summary>
        public static string UserDoesNotHavePermission {
            get {
                return ResourceManager.GetString("UserDoesNotHavePermission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login Name cannot be blank..
        /// </summary>
        public static string UsernameCannotBeEmpty {
            get {
                return ResourceManager.GetString("UsernameCannotBeEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The following character field value(s) exceeds the maximum character length supported on the target controller(s): {0}. Please modify the length of the indicated column(s) in the selected personnel or personnel credential record to stay within the supported range..
        /// </summary>
        public static string ValFieldLengthsErrors {
            get {
                return ResourceManager.GetString("ValFieldLengthsErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validate CHUID Uniqueness.
        /// </summary>
        public static string ValidateCaption {
            get {
                return ResourceManager.GetString("ValidateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validate CHUID uniqueness on save.
        /// </summary>
        public static string ValidateChuidFIeld {
            get {
                return ResourceManager.GetString("ValidateChuidFIeld", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check to validate unique values across all CHUID Fields..
        /// </summary>
        public static string ValidateCHUIDUniquenessToolTip {
            get {
                return ResourceManager.GetString("ValidateCHUIDUniquenessToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validating personnel field lengths versus target controller(s)..
        /// </summary>
        public static string ValidatingFieldLengths {
            get {
                return ResourceManager.GetString("ValidatingFieldLengths", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation completed with errors..
        /// </summary>
        public static string ValidationCompletedWithErrors {
            get {
                return ResourceManager.GetString("ValidationCompletedWithErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation complete.  Personnel fields validate with the configured target controller(s)..
        /// </summary>
        public static string ValidationFieldLengthsDone {
            get {
                return ResourceManager.GetString("ValidationFieldLengthsDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validating....
        /// </summary>
        public static string ValidationProgressIndicator {
            get {
                return ResourceManager.GetString("ValidationProgressIndicator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Badge Field Value [{0}] is not a valid Boolean..
        /// </summary>
        public static string ValueNotBoolean {
            get {
                return ResourceManager.GetString("ValueNotBoolean", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Badge Field Value [{0}] is not a valid Datetime..
        /// </summary>
        public static string ValueNotDateTime {
            get {
                return ResourceManager.GetString("ValueNotDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Badge Field Value [{0}] is not a valid Int..
        /// </summary>
        public static string ValueNotInt {
            get {
                return ResourceManager.GetString("ValueNotInt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Badge Field Value [{0}] is not Unique across all Badge Fields..
        /// </summary>
        public static string ValueNotUnique {
            get {
                return ResourceManager.GetString("ValueNotUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verify.
        /// </summary>
        public static string Verify {
            get {
                return ResourceManager.GetString("Verify", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All of the clearances assigned to this badge will be lost permanently. Do you want to delete this badge?.
        /// </summary>
        public static string VerifyDeleteCard {
            get {
                return ResourceManager.GetString("VerifyDeleteCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Selected CHUID Field?\n\nNote that data currently associated with this field will also be deleted.  .
        /// </summary>
        public static string VerifyDeleteCHUIDField {
            get {
                return ResourceManager.GetString("VerifyDeleteCHUIDField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All of the premissions granted to this personnel record will be lost permanently. Do you want to remove this record.?.
        /// </summary>
        public static string VerifyDeletePersonClearance {
            get {
                return ResourceManager.GetString("VerifyDeletePersonClearance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All of the premissions granted to this visitor will be lost permanently. Do you want to remove this record?.
        /// </summary>
        public static string VerifyDeleteVisitorClearance {
            get {
                return ResourceManager.GetString("VerifyDeleteVisitorClearance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to remove the selected button?.
        /// </summary>
        public static string VerifyRemoveButton {
            get {
                return ResourceManager.GetString("VerifyRemoveButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video.
        /// </summary>
        public static string Video {
            get {
                return ResourceManager.GetString("Video", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Video_MaxViewerSize {
            get {
                object obj = ResourceManager.GetObject("Video_MaxViewerSize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Video_MediumViewerSize {
            get {
                object obj = ResourceManager.GetObject("Video_MediumViewerSize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Video_SmallViewerSize {
            get {
                object obj = ResourceManager.GetObject("Video_SmallViewerSize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap videocamera1 {
            get {
                object obj = ResourceManager.GetObject("videocamera1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        public static System.Drawing.Icon VideoCameraAbout {
            get {
                object obj = ResourceManager.GetObject("VideoCameraAbout", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to get information for selected video camera..
        /// </summary>
        public static string VideoCameraAboutText {
            get {
                return ResourceManager.GetString("VideoCameraAboutText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video Camera Error.
        /// </summary>
        public static string VideoCameraErrorTitle {
            get {
                return ResourceManager.GetString("VideoCameraErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hardware.
        /// </summary>
        public static string VideoHardware {
            get {
                return ResourceManager.GetString("VideoHardware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        public static System.Drawing.Icon VideoPlayer {
            get {
                object obj = ResourceManager.GetObject("VideoPlayer", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up the localized name of the video product.
        /// </summary>
        public static string VideoProductName {
            get {
                return ResourceManager.GetString("VideoProductName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        public static System.Drawing.Icon VideoServerAbout {
            get {
                object obj = ResourceManager.GetObject("VideoServerAbout", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to get information for selected video server..
        /// </summary>
        public static string VideoServerAboutText {
            get {
                return ResourceManager.GetString("VideoServerAboutText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video Server Error.
        /// </summary>
        public static string VideoServerErrorTitle {
            get {
                return ResourceManager.GetString("VideoServerErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap VideoServerMapsDefault {
            get {
                object obj = ResourceManager.GetObject("VideoServerMapsDefault", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap VideoServerOffline {
            get {
                object obj = ResourceManager.GetObject("VideoServerOffline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap VideoServerOnline {
            get {
                object obj = ResourceManager.GetObject("VideoServerOnline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video Servers.
        /// </summary>
        public static string VideoServers {
            get {
                return ResourceManager.GetString("VideoServers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        public static System.Drawing.Icon VideoTour_24 {
            get {
                object obj = ResourceManager.GetObject("VideoTour_24", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        public static System.Drawing.Icon videoTourAbout {
            get {
                object obj = ResourceManager.GetObject("videoTourAbout", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video not available.
        /// </summary>
        public static string VideoUnavailable {
            get {
                return ResourceManager.GetString("VideoUnavailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CCureIP.
        /// </summary>
        public static string VideoVendorNameIntellex {
            get {
                return ResourceManager.GetString("VideoVendorNameIntellex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The &apos;Name&apos; of the Operator View can not be longer than 50 characters in length..
        /// </summary>
        public static string VideoViewNameTooLong {
            get {
                return ResourceManager.GetString("VideoViewNameTooLong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View.
        /// </summary>
        public static string View {
            get {
                return ResourceManager.GetString("View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap viewdocument {
            get {
                object obj = ResourceManager.GetObject("viewdocument", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documents.
        /// </summary>
        public static string ViewDocuments {
            get {
                return ResourceManager.GetString("ViewDocuments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tour Completed Report.
        /// </summary>
        public static string ViewGuardTourDetail {
            get {
                return ResourceManager.GetString("ViewGuardTourDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documents.
        /// </summary>
        public static string ViewGuardTourDocuments {
            get {
                return ResourceManager.GetString("ViewGuardTourDocuments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Guard Tour Badgeholders..
        /// </summary>
        public static string ViewGuardTourPersonnelVerb {
            get {
                return ResourceManager.GetString("ViewGuardTourPersonnelVerb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Guard Tour Stops..
        /// </summary>
        public static string ViewGuardTourStopsVerb {
            get {
                return ResourceManager.GetString("ViewGuardTourStopsVerb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit.
        /// </summary>
        public static string Visit {
            get {
                return ResourceManager.GetString("Visit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Visit256 {
            get {
                object obj = ResourceManager.GetObject("Visit256", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected visit or visits have already been check in..
        /// </summary>
        public static string VisitCheckInErrorAlreadyChecked {
            get {
                return ResourceManager.GetString("VisitCheckInErrorAlreadyChecked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Visits found to check in..
        /// </summary>
        public static string VisitCheckInErrorNoVisits {
            get {
                return ResourceManager.GetString("VisitCheckInErrorNoVisits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On:.
        /// </summary>
        public static string VisitDateLblSpecificDay {
            get {
                return ResourceManager.GetString("VisitDateLblSpecificDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Starting:.
        /// </summary>
        public static string VisitDateLblStarting {
            get {
                return ResourceManager.GetString("VisitDateLblStarting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Between.
        /// </summary>
        public static string VisitDateTypeBetweenDays {
            get {
                return ResourceManager.GetString("VisitDateTypeBetweenDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Today thru upcoming Saturday.
        /// </summary>
        public static string VisitDateTypeNextWeek {
            get {
                return ResourceManager.GetString("VisitDateTypeNextWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specific Day.
        /// </summary>
        public static string VisitDateTypeSpecifiedDay {
            get {
                return ResourceManager.GetString("VisitDateTypeSpecifiedDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Today thru Upcoming Sunday.
        /// </summary>
        public static string VisitDateTypeThisWeek {
            get {
                return ResourceManager.GetString("VisitDateTypeThisWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Today.
        /// </summary>
        public static string VisitDateTypeToday {
            get {
                return ResourceManager.GetString("VisitDateTypeToday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tomorrow.
        /// </summary>
        public static string VisitDateTypeTomorrow {
            get {
                return ResourceManager.GetString("VisitDateTypeTomorrow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End Early Than Start.
        /// </summary>
        public static string VisitEndEarlyThanStart {
            get {
                return ResourceManager.GetString("VisitEndEarlyThanStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit Ended.
        /// </summary>
        public static string VisitEnded {
            get {
                return ResourceManager.GetString("VisitEnded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please meet with {0} {1} for their {2}..
        /// </summary>
        public static string VisitHostNotificationBody {
            get {
                return ResourceManager.GetString("VisitHostNotificationBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visitor Check In.
        /// </summary>
        public static string VisitHostNotificationTitle {
            get {
                return ResourceManager.GetString("VisitHostNotificationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit In Progress.
        /// </summary>
        public static string VisitInProgress {
            get {
                return ResourceManager.GetString("VisitInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit In Progress, Early.
        /// </summary>
        public static string VisitInProgressEarly {
            get {
                return ResourceManager.GetString("VisitInProgressEarly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit In Progress, Late.
        /// </summary>
        public static string visitInProgressLate {
            get {
                return ResourceManager.GetString("visitInProgressLate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit Instructions.
        /// </summary>
        public static string VisitInstructionsTitle {
            get {
                return ResourceManager.GetString("VisitInstructionsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The instructions for the visit..
        /// </summary>
        public static string VisitInstructionsToolTipText {
            get {
                return ResourceManager.GetString("VisitInstructionsToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visits must have at least one visitor..
        /// </summary>
        public static string VisitMustHaveAtLeastOneVisitor {
            get {
                return ResourceManager.GetString("VisitMustHaveAtLeastOneVisitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visitor Management.
        /// </summary>
        public static string VisitorManagementCategory {
            get {
                return ResourceManager.GetString("VisitorManagementCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        public static System.Drawing.Icon VisitorManagementIcon {
            get {
                object obj = ResourceManager.GetObject("VisitorManagementIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visitor has already been checked in..
        /// </summary>
        public static string VisitorManagementVisitorAlreadyCheckedIn {
            get {
                return ResourceManager.GetString("VisitorManagementVisitorAlreadyCheckedIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VisitorTmplateKey.
        /// </summary>
        public static string VisitorTmplateKey {
            get {
                return ResourceManager.GetString("VisitorTmplateKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit Planned.
        /// </summary>
        public static string VisitPlanned {
            get {
                return ResourceManager.GetString("VisitPlanned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        public static System.Drawing.Icon VisitSite {
            get {
                object obj = ResourceManager.GetObject("VisitSite", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visitor Sign-In Report.
        /// </summary>
        public static string VisitSiteDocument {
            get {
                return ResourceManager.GetString("VisitSiteDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [StartTime - EndTime] {0}.
        /// </summary>
        public static string VisitTitleFormat {
            get {
                return ResourceManager.GetString("VisitTitleFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host Instructions.
        /// </summary>
        public static string VistHostInstructions {
            get {
                return ResourceManager.GetString("VistHostInstructions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This badge already has temporary credentials loaded on site {0}. Temporary credentials cannot be activated again until the old credentials have been revoked..
        /// </summary>
        public static string WarnAllowActivateAfterExpirationChange {
            get {
                return ResourceManager.GetString("WarnAllowActivateAfterExpirationChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If you cancel, your changes will not be saved. Do you still want to cancel?.
        /// </summary>
        public static string WarningChangesLost {
            get {
                return ResourceManager.GetString("WarningChangesLost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changing the keypad command does not take effect automatically on the iSTAR. In order for the Keypad Command/Command Reader Functions to work properly, the Command Type must be ARM/DISARM..
        /// </summary>
        public static string WarningKeypadCommandChange {
            get {
                return ResourceManager.GetString("WarningKeypadCommandChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changing system variable will require a reload of all devices which use this format. To update the iSTAR now, please go to the iSTAR Utilities downloads screen after saving. Are you sure you want to continue?.
        /// </summary>
        public static string WarnSysVarChange {
            get {
                return ResourceManager.GetString("WarnSysVarChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card format changed. Would you like to update the GUI-Badges fields maximum length to match the selected card format in accordance with the target controller(s)?.
        /// </summary>
        public static string WASCardFormatChangedWarning {
            get {
                return ResourceManager.GetString("WASCardFormatChangedWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning: Card Format Changed.
        /// </summary>
        public static string WASCardFormatChangedWarningTitle {
            get {
                return ResourceManager.GetString("WASCardFormatChangedWarningTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        public static System.Drawing.Icon WebBridge {
            get {
                object obj = ResourceManager.GetObject("WebBridge", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        public static System.Drawing.Icon WebChk {
            get {
                object obj = ResourceManager.GetObject("WebChk", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        public static System.Drawing.Icon WebX {
            get {
                object obj = ResourceManager.GetObject("WebX", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HMAC length is only used with the HID iCLASS SEOS format..
        /// </summary>
        public static string WhenHMACLength {
            get {
                return ResourceManager.GetString("WhenHMACLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wiegand and OSDP readers are not permitted while an APC is in Offline mode, it must be in simulation mode to allow them..
        /// </summary>
        public static string WiegandandOSDPReadersNotAllowedOfflineModeIPACM {
            get {
                return ResourceManager.GetString("WiegandandOSDPReadersNotAllowedOfflineModeIPACM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wiegand Card Length.
        /// </summary>
        public static string WiegandCardLength {
            get {
                return ResourceManager.GetString("WiegandCardLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wiegand.
        /// </summary>
        public static string WiegandName {
            get {
                return ResourceManager.GetString("WiegandName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to String contains character combination &apos;\\&apos;. Character combination is reserved for use as a delimiter between domain and user name..
        /// </summary>
        public static string WindowsPrincipalContainsDoubleBackslash {
            get {
                return ResourceManager.GetString("WindowsPrincipalContainsDoubleBackslash", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attempting to identify 8 byte CSN cards whilst explicitly one reader on an AD300 at a time is not supported and has therefore set to unidentified targetting..
        /// </summary>
        public static string WIRELESS_AD300_ONE_READER {
            get {
                return ResourceManager.GetString("WIRELESS_AD300_ONE_READER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless PIM 485 to Serial Controller.
        /// </summary>
        public static string WPSC {
            get {
                return ResourceManager.GetString("WPSC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected controller&apos;s IP address value is incorrect. Enter a valid IP address..
        /// </summary>
        public static string WrongIPAddress {
            get {
                return ResourceManager.GetString("WrongIPAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The MAC Address is incorrect. It must be 6 comma-separated pairs of hexadecimal numbers. Ex: 00-03-ed-ff-01-10..
        /// </summary>
        public static string WrongMACAddress {
            get {
                return ResourceManager.GetString("WrongMACAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The MAC Address field is incorrect. It must be 6 comma-separated pairs of hexadecimal numbers. Ex: 00-03-ed-ff-01-10..
        /// </summary>
        public static string WrongMACAddressNoniSTAR {
            get {
                return ResourceManager.GetString("WrongMACAddressNoniSTAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wrong method of communication..
        /// </summary>
        public static string WrongMethodOfComm {
            get {
                return ResourceManager.GetString("WrongMethodOfComm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Year.
        /// </summary>
        public static string Year {
            get {
                return ResourceManager.GetString("Year", resourceCulture);
            }
        }
    }
}
