namespace LanneDex.NextGen.Client.ClientComponents.Properties {
    using System;
    
    
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to This will overwrite any SharedM485Parameters, do you wish to continue?.
        /// </summary>
        public static string PIM485_WARNING {
            get {
                return ResourceManager.GetString("PIM485_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PIM Index.
        /// </summary>
        public static string PIMIndex {
            get {
                return ResourceManager.GetString("PIMIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PIN:.
        /// </summary>
        public static string PIN {
            get {
                return ResourceManager.GetString("PIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access Right: {0} has an invalid Mobile Credential CHUID.
        /// </summary>
        public static string PINAccessHasInvalidCHUID {
            get {
                return ResourceManager.GetString("PINAccessHasInvalidCHUID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Bitmap similar to (Bitmap).
        /// </summary>
        public static System.Drawing.Bitmap PINdisabled {
            get {
                object obj = ResourceManager.GetObject("PINdisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized Bitmap similar to (Icon).
        /// </summary>
        public static System.Drawing.Bitmap PINenabled {
            get {
                object obj = ResourceManager.GetObject("PINenabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PIN is Required,.
        /// </summary>
        public static string PINisRequired {
            get {
                return ResourceManager.GetString("PINisRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PIN Not Required,.
        /// </summary>
        public static string PINNotRequired {
            get {
                return ResourceManager.GetString("PINNotRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PIN Only.
        /// </summary>
        public static string PINOnly {
            get {
                return ResourceManager.GetString("PINOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The &apos;PIN Only&apos; card technology must have its &apos;Auto-generate&apos; property set.
        /// </summary>
        public static string PINOnlyMustAutoGenerate {
            get {
                return ResourceManager.GetString("PINOnlyMustAutoGenerate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PIN Required.
        /// </summary>
        public static string PINRequired {
            get {
                return ResourceManager.GetString("PINRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Personnel record cannot be printed until it is saved. Please save the current personnel record..
        /// </summary>
        public static string PleaseSavePerson {
            get {
                return ResourceManager.GetString("PleaseSavePerson", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assigned Access Rights with invalid CHUIDs found. Please correct the Mobile Credential CHUIDS..
        /// </summary>
        public static string PleaseValidateChuids {
            get {
                return ResourceManager.GetString("PleaseValidateChuids", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PoE Powered Board is installed.
        /// </summary>
        public static string PoEBoardInstalled {
            get {
                return ResourceManager.GetString("PoEBoardInstalled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication Failure.
        /// </summary>
        public static string PollCommFail {
            get {
                return ResourceManager.GetString("PollCommFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Poll Period out of Range (1 up to 60).
        /// </summary>
        public static string PollPeriodOutOfRange {
            get {
                return ResourceManager.GetString("PollPeriodOutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Portal Name.
        /// </summary>
        public static string PortalName {
            get {
                return ResourceManager.GetString("PortalName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Packet Ratio.
        /// </summary>
        public static string PortalPacketRatio {
            get {
                return ResourceManager.GetString("PortalPacketRatio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Signal Strength.
        /// </summary>
        public static string PortalSignalStrength {
            get {
                return ResourceManager.GetString("PortalSignalStrength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power Supply Port 1.
        /// </summary>
        public static string PortPowerStatusIPACM1 {
            get {
                return ResourceManager.GetString("PortPowerStatusIPACM1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power Supply Port 2.
        /// </summary>
        public static string PortPowerStatusIPACM2 {
            get {
                return ResourceManager.GetString("PortPowerStatusIPACM2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Portrait.
        /// </summary>
        public static string Portrait {
            get {
                return ResourceManager.GetString("Portrait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The portrait list is empty.
        /// </summary>
        public static string PortraitEmpty {
            get {
                return ResourceManager.GetString("PortraitEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Portrait Exported.
        /// </summary>
        public static string PortraitExported {
            get {
                return ResourceManager.GetString("PortraitExported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exporting Portrait.
        /// </summary>
        public static string PortraitExporting {
            get {
                return ResourceManager.GetString("PortraitExporting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power.
        /// </summary>
        public static string Power {
            get {
                return ResourceManager.GetString("Power", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power Failed.
        /// </summary>
        public static string PowerFail {
            get {
                return ResourceManager.GetString("PowerFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power Status Input.
        /// </summary>
        public static string PowerStatusInputName {
            get {
                return ResourceManager.GetString("PowerStatusInputName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RS485 Port.
        /// </summary>
        public static string PowerStatusRS485 {
            get {
                return ResourceManager.GetString("PowerStatusRS485", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USB Port.
        /// </summary>
        public static string PowerStatusUSB {
            get {
                return ResourceManager.GetString("PowerStatusUSB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prefix Length.
        /// </summary>
        public static string PrefixLength {
            get {
                return ResourceManager.GetString("PrefixLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preparing to test.
        /// </summary>
        public static string PreparingToTest {
            get {
                return ResourceManager.GetString("PreparingToTest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preview.
        /// </summary>
        public static string PreviewVerb {
            get {
                return ResourceManager.GetString("PreviewVerb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Bitmap similar to previous_page.
        /// </summary>
        public static System.Drawing.Bitmap Previous {
            get {
                object obj = ResourceManager.GetObject("Previous", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Previous Doors.
        /// </summary>
        public static string PreviousDoors {
            get {
                return ResourceManager.GetString("PreviousDoors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reason.
        /// </summary>
        public static string PreviousDoorsReasonTitle {
            get {
                return ResourceManager.GetString("PreviousDoorsReasonTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time.
        /// </summary>
        public static string PreviousDoorsTimeTitle {
            get {
                return ResourceManager.GetString("PreviousDoorsTimeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string PreviousDoorsTypeTitle {
            get {
                return ResourceManager.GetString("PreviousDoorsTypeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Bitmap similar to previous_item.
        /// </summary>
        public static System.Drawing.Bitmap PreviousItem {
            get {
                object obj = ResourceManager.GetObject("PreviousItem", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized Bitmap similar to Page_previous.
        /// </summary>
        public static System.Drawing.Bitmap PreviousPage {
            get {
                object obj = ResourceManager.GetObject("PreviousPage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Previous Personnel.
        /// </summary>
        public static string PreviousPersonnel {
            get {
                return ResourceManager.GetString("PreviousPersonnel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Primary communication.
        /// </summary>
        public static string Primarycommunicationstatus {
            get {
                return ResourceManager.GetString("Primarycommunicationstatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Primary Controller.
        /// </summary>
        public static string PrimaryController {
            get {
                return ResourceManager.GetString("PrimaryController", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print.
        /// </summary>
        public static string Print {
            get {
                return ResourceManager.GetString("Print", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A badge print request is already in progress.
        /// </summary>
        public static string PrintBadgeIsInProcess {
            get {
                return ResourceManager.GetString("PrintBadgeIsInProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print.
        /// </summary>
        public static string PrintVerb {
            get {
                return ResourceManager.GetString("PrintVerb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You do not have the correct privileges to manage Access Rights.
        /// </summary>
        public static string Priv_apCPermissionString {
            get {
                return ResourceManager.GetString("Priv_apCPermissionString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You do not have the correct privileges to manage locks.
        /// </summary>
        public static string Priv_ControllersPermissionString {
            get {
                return ResourceManager.GetString("Priv_ControllersPermissionString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You do not have the correct privileges to manage access levels and floor levels.
        /// </summary>
        public static string Priv_ElevatorsPermissionString {
            get {
                return ResourceManager.GetString("Priv_ElevatorsPermissionString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You do not have the correct privileges to manage .
        /// </summary>
        public static string Priv_ISCPermissionString {
            get {
                return ResourceManager.GetString("Priv_ISCPermissionString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You do not have the correct privileges to manage access control device settings.
        /// </summary>
        public static string Priv_iStarCategoryPermissionString {
            get {
                return ResourceManager.GetString("Priv_iStarCategoryPermissionString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You do not have the correct privileges to manage personnel records.
        /// </summary>
        public static string Priv_PersonnelRecordPermissionString {
            get {
                return ResourceManager.GetString("Priv_PersonnelRecordPermissionString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You do not have the correct privileges to manage the Personnel object.
        /// </summary>
        public static string Priv_PersonnelRelatedPermissionString {
            get {
                return ResourceManager.GetString("Priv_PersonnelRelatedPermissionString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Program RAM Size.
        /// </summary>
        public static string Programramsize {
            get {
                return ResourceManager.GetString("Programramsize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed ....
        /// </summary>
        public static string ProgressFailure {
            get {
                return ResourceManager.GetString("ProgressFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Progress.
        /// </summary>
        public static string ProgressMisc {
            get {
                return ResourceManager.GetString("ProgressMisc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Success.
        /// </summary>
        public static string ProgressSuccess {
            get {
                return ResourceManager.GetString("ProgressSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Bitmap similar to publish.
        /// </summary>
        public static System.Drawing.Bitmap Publish {
            get {
                object obj = ResourceManager.GetObject("Publish", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If the language does not exist, add it, then double-click it..
        /// </summary>
        public static string PublishTitle {
            get {
                return ResourceManager.GetString("PublishTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Translation Resources.
        /// </summary>
        public static string PublishTranslationResources {
            get {
                return ResourceManager.GetString("PublishTranslationResources", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Publish Translation Resources.
        /// </summary>
        public static string PublishWarning {
            get {
                return ResourceManager.GetString("PublishWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pulse.
        /// </summary>
        public static string Pulse {
            get {
                return ResourceManager.GetString("Pulse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pulse Duration must be in the range 0-99, to indicate seconds, or XX:XX to indicate minutes and seconds..
        /// </summary>
        public static string PulseDurationArgumentExceptionError {
            get {
                return ResourceManager.GetString("PulseDurationArgumentExceptionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pulse Duration must be in the range 0-99, to indicate seconds, or XX:XX to indicate minutes and seconds..should not exceed 99:59.
        /// </summary>
        public static string PulseDurationFormatExceptionError {
            get {
                return ResourceManager.GetString("PulseDurationFormatExceptionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pulse Duration must be in the range 0-99, to indicate seconds, or XX:XX to indicate minutes and seconds..should not exceed 65535 or be less than 0.
        /// </summary>
        public static string PulseDurationOverflowExceptionError {
            get {
                return ResourceManager.GetString("PulseDurationOverflowExceptionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pulse Duration is Empty.
        /// </summary>
        public static string PulseDurationValueEmpty {
            get {
                return ResourceManager.GetString("PulseDurationValueEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pulse Duration is Null.
        /// </summary>
        public static string PulseDurationValueNull {
            get {
                return ResourceManager.GetString("PulseDurationValueNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;.
        /// </summary>
        public static string quotes {
            get {
                return ResourceManager.GetString("quotes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reader to Door Latency on Output 1.
        /// </summary>
        public static string R48_1 {
            get {
                return ResourceManager.GetString("R48_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reader to Door Latency on Output 3.
        /// </summary>
        public static string R48_2 {
            get {
                return ResourceManager.GetString("R48_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reader 8 I/O Point.
        /// </summary>
        public static string R8_1 {
            get {
                return ResourceManager.GetString("R8_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exceptions 1 -8:.
        /// </summary>
        public static string R8_2 {
            get {
                return ResourceManager.GetString("R8_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exceptions 9 -16:.
        /// </summary>
        public static string R8_3 {
            get {
                return ResourceManager.GetString("R8_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exceptions 17 -24:.
        /// </summary>
        public static string R8_4 {
            get {
                return ResourceManager.GetString("R8_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exceptions 25 -32:.
        /// </summary>
        public static string R8_5 {
            get {
                return ResourceManager.GetString("R8_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exceptions 33 - 39:.
        /// </summary>
        public static string R8_6 {
            get {
                return ResourceManager.GetString("R8_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  off; on  1; on  2; on 1 and 2; on  3; on 1 and 3; on 2 and 3; on 1, 2, and 3;.
        /// </summary>
        public static string R8_7 {
            get {
                return ResourceManager.GetString("R8_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All readers;.
        /// </summary>
        public static string R8_8 {
            get {
                return ResourceManager.GetString("R8_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RAM Size.
        /// </summary>
        public static string Ramsize {
            get {
                return ResourceManager.GetString("Ramsize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Bitmap similar to randomcredential_32.
        /// </summary>
        public static System.Drawing.Bitmap RandomCredential {
            get {
                object obj = ResourceManager.GetObject("RandomCredential", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Random Screening.
        /// </summary>
        public static string RandomScreening {
            get {
                return ResourceManager.GetString("RandomScreening", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disables Random Screening feature on this controller..
        /// </summary>
        public static string RandomScreeningDisable {
            get {
                return ResourceManager.GetString("RandomScreeningDisable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enables Random Screening feature on this controller..
        /// </summary>
        public static string RandomScreeningEnable {
            get {
                return ResourceManager.GetString("RandomScreeningEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabled.
        /// </summary>
        public static string RC_Enabled {
            get {
                return ResourceManager.GetString("RC_Enabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP Address.
        /// </summary>
        public static string RC_IPAddress_1 {
            get {
                return ResourceManager.GetString("RC_IPAddress_1", resourceCulture);
            }
        }
        
        public static string RC_IPAddress_2 {
            get {
                return ResourceManager.GetString("RC_IPAddress_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MAC Address.
        /// </summary>
        public static string RC_MACAddress {
            get {
                return ResourceManager.GetString("RC_MACAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string RC_Name {
            get {
                return ResourceManager.GetString("RC_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter one of the search operators required.
        /// </summary>
        public static string RC_SupplyValidSearchParams {
            get {
                return ResourceManager.GetString("RC_SupplyValidSearchParams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use DHCP.
        /// </summary>
        public static string RC_UseDHCP_1 {
            get {
                return ResourceManager.GetString("RC_UseDHCP_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to to use DHCP.
        /// </summary>
        public static string RC_UseDHCP_2 {
            get {
                return ResourceManager.GetString("RC_UseDHCP_2", resourceCulture);
            }
        }
        
        public static System.Drawing.Icon reader {
            get {
                object obj = ResourceManager.GetObject("reader", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reader 1.
        /// </summary>
        public static string Reader1 {
            get {
                return ResourceManager.GetString("Reader1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reader 2.
        /// </summary>
        public static string Reader2 {
            get {
                return ResourceManager.GetString("Reader2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reader 3.
        /// </summary>
        public static string Reader3 {
            get {
                return ResourceManager.GetString("Reader3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reader 4.
        /// </summary>
        public static string Reader4 {
            get {
                return ResourceManager.GetString("Reader4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reader 5.
        /// </summary>
        public static string Reader5 {
            get {
                return ResourceManager.GetString("Reader5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reader 6.
        /// </summary>
        public static string Reader6 {
            get {
                return ResourceManager.GetString("Reader6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reader 7.
        /// </summary>
        public static string Reader7 {
            get {
                return ResourceManager.GetString("Reader7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reader 8.
        /// </summary>
        public static string Reader8 {
            get {
                return ResourceManager.GetString("Reader8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operational (online only).
        /// </summary>
        public static string ReaderActive {
            get {
                return ResourceManager.GetString("ReaderActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates if the reader is operational..
        /// </summary>
        public static string ReaderActiveStatusTooltip {
            get {
                return ResourceManager.GetString("ReaderActiveStatusTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card reading timeout.
        /// </summary>
        public static string ReaderAllowCardNumberFromKeypadTooltip {
            get {
                return ResourceManager.GetString("ReaderAllowCardNumberFromKeypadTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An access right with the entry exempt ADA option selected will grant access through the accompanying reader without the need for PIN..
        /// </summary>
        public static string ReaderAllowPINExemptADAToolTipText {
            get {
                return ResourceManager.GetString("ReaderAllowPINExemptADAToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card reading timeout.
        /// </summary>
        public static string ReaderAndKeypadTimeoutISC {
            get {
                return ResourceManager.GetString("ReaderAndKeypadTimeoutISC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The name of the door.
        /// </summary>
        public static string ReaderAssignedToTooltip {
            get {
                return ResourceManager.GetString("ReaderAssignedToTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum number of consecutive bad reads at a reader allowed before it is put off-line..
        /// </summary>
        public static string ReaderBadReadLimitTooltip {
            get {
                return ResourceManager.GetString("ReaderBadReadLimitTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Bitmap similar to Icons8-Windows-8-Network-Offline.
        /// </summary>
        public static System.Drawing.Bitmap readerCommFail {
            get {
                object obj = ResourceManager.GetObject("readerCommFail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates if the reader has communications..
        /// </summary>
        public static string ReaderCommunicationsStatusTooltip {
            get {
                return ResourceManager.GetString("ReaderCommunicationsStatusTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies whether the connection to this reader uses an MR50 or an MR51 module..
        /// </summary>
        public static string ReaderConnectionTooltip {
            get {
                return ResourceManager.GetString("ReaderConnectionTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Bitmap similar to icons8-Window 8 Network.
        /// </summary>
        public static System.Drawing.Bitmap readerDefaultforMaps {
            get {
                object obj = ResourceManager.GetObject("readerDefaultforMaps", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keypad Timeout.
        /// </summary>
        public static string ReaderDisableTimeoutISC {
            get {
                return ResourceManager.GetString("ReaderDisableTimeoutISC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum time allowed between key strokes to remain on Reader control..
        /// </summary>
        public static string ReaderDisableTimeoutTooltip {
            get {
                return ResourceManager.GetString("ReaderDisableTimeoutTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reader 1.
        /// </summary>
        public static string ReaderGroupBoxText {
            get {
                return ResourceManager.GetString("ReaderGroupBoxText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reader1.
        /// </summary>
        public static string ReaderGroupBoxTextEdge {
            get {
                return ResourceManager.GetString("ReaderGroupBoxTextEdge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reader1.
        /// </summary>
        public static string ReaderGroupBoxTexteX {
            get {
                return ResourceManager.GetString("ReaderGroupBoxTexteX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Operational (offline only).
        /// </summary>
        public static string ReaderInactive {
            get {
                return ResourceManager.GetString("ReaderInactive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum number of consecutive invalid badges/cards that can be read at this reader before it is disabled. NOTE: This applies only to the appropriate door control window, not the card reader eye..
        /// </summary>
        public static string ReaderInvalidCardLimitTooltip {
            get {
                return ResourceManager.GetString("ReaderInvalidCardLimitTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ISC &apos;Duress Code&apos; feature lets a user enter a special pre-configured, &apos;DURESS&apos; PIN at the controller keypad to generate an &apos;Access Denied&apos; while silently notifying the host application within the system. Check to enable this feature..
        /// </summary>
        public static string ReaderISCDuressCodeTooltip {
            get {
                return ResourceManager.GetString("ReaderISCDuressCodeTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duress code must be 4 or 5 digits. Last digit will be used to send a duress message to host..
        /// </summary>
        public static string ReaderISCDuressPadDigitTooltip {
            get {
                return ResourceManager.GetString("ReaderISCDuressPadDigitTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the combination of badge ID and PIN that this reader accepts..
        /// </summary>
        public static string ReaderISCKeypadFormatTooltip {
            get {
                return ResourceManager.GetString("ReaderISCKeypadFormatTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A combined card reader and keypad reader (all in one device) e.g. Edge Control MRDT or similar..
        /// </summary>
        public static string ReaderISCKeypadIntegratedTooltip {
            get {
                return ResourceManager.GetString("ReaderISCKeypadIntegratedTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A keypad only device, typically used for PIN entry only.
        ///NOTE: The keypad is connected to ISC&apos;s multi-function port..
        /// </summary>
        public static string ReaderISCKeypadOnlyTooltip {
            get {
                return ResourceManager.GetString("ReaderISCKeypadOnlyTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Separate card reader and keypad reader.
        ///NOTE: The Reader device is connected to R1 port and the keypad device to MF port..
        /// </summary>
        public static string ReaderISCKeypadSeperateTooltip {
            get {
                return ResourceManager.GetString("ReaderISCKeypadSeperateTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No keypad is used/required on this reader..
        /// </summary>
        public static string ReaderISCKeyPadUsageNoneTooltip {
            get {
                return ResourceManager.GetString("ReaderISCKeyPadUsageNoneTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This tooltip text may be changed in a subscriber specific version..
        /// </summary>
        public static string ReaderISCLEDControlLine1Tooltip {
            get {
                return ResourceManager.GetString("ReaderISCLEDControlLine1Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This tooltip text may be changed in a subscriber specific version..
        /// </summary>
        public static string ReaderISCLEDControlLine2Tooltip {
            get {
                return ResourceManager.GetString("ReaderISCLEDControlLine2Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Noted to counted as a Bad Read by ISC but still notified to Host as Invalid Card..
        /// </summary>
        public static string ReaderISCReversibleReadCountAsBadTooltip {
            get {
                return ResourceManager.GetString("ReaderISCReversibleReadCountAsBadTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select to notify host of a duress event..
        /// </summary>
        public static string ReaderISCReversibleReadDuressTooltip {
            get {
                return ResourceManager.GetString("ReaderISCReversibleReadDuressTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ignore the error completely, ISC not notified..
        /// </summary>
        public static string ReaderISCReversibleReadIgnoreTooltip {
            get {
                return ResourceManager.GetString("ReaderISCReversibleReadIgnoreTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use the reversed card read as if it was a good read..
        /// </summary>
        public static string ReaderISCReversibleReadUseTooltip {
            get {
                return ResourceManager.GetString("ReaderISCReversibleReadUseTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determines if ISC will process 5-digit PIN as an Invalid Card, off compare 4-digit part. Setting this option effectively reduces the valid number of PINS by one..
        /// </summary>
        public static string ReaderISCUseDuressCodeTooltip {
            get {
                return ResourceManager.GetString("ReaderISCUseDuressCodeTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates if the keypad is communications..
        /// </summary>
        public static string ReaderKeypadStatusTooltip {
            get {
                return ResourceManager.GetString("ReaderKeypadStatusTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maintenance mode will turn off any communications for this reader / port..
        /// </summary>
        public static string ReaderMaintenanceModeToolTipText {
            get {
                return ResourceManager.GetString("ReaderMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Bitmap similar to icons8-Window 8-Green Lock.
        /// </summary>
        public static System.Drawing.Bitmap readerNormal {
            get {
                object obj = ResourceManager.GetObject("readerNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates if the reader is online..
        /// </summary>
        public static string ReaderOnlineStatusTooltip {
            get {
                return ResourceManager.GetString("ReaderOnlineStatusTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Packet Ratio.
        /// </summary>
        public static string ReaderPacketRatio {
            get {
                return ResourceManager.GetString("ReaderPacketRatio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Both the card and PIN will be required to gain access at this reader..
        /// </summary>
        public static string ReaderPinAndCardRequiredTooltip {
            get {
                return ResourceManager.GetString("ReaderPinAndCardRequiredTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies whether a PIN number required for access..
        /// </summary>
        public static string ReaderPinNotRequiredTooltip {
            get {
                return ResourceManager.GetString("ReaderPinNotRequiredTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No card will be required to gain access at this reader..
        /// </summary>
        public static string ReaderPinOnlyTooltip {
            get {
                return ResourceManager.GetString("ReaderPinOnlyTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies whether a PIN number is required for access..
        /// </summary>
        public static string ReaderPINRequiredStatusTooltip {
            get {
                return ResourceManager.GetString("ReaderPINRequiredStatusTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PIN2+ Only Schedule specifies a schedule of time when this reader requires a PIN rather than a second credential. If it is never time for PIN, this reader behaves as though PIN is exempt at all times..
        /// </summary>
        public static string ReaderPinScheduleTootip {
            get {
                return ResourceManager.GetString("ReaderPinScheduleTootip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates the reader&apos;s card reader type..
        /// </summary>
        public static string ReaderReaderTypeTooltip {
            get {
                return ResourceManager.GetString("ReaderReaderTypeTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Readers.
        /// </summary>
        public static string Readerson {
            get {
                return ResourceManager.GetString("Readerson", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Bitmap similar to icons8-Window 8-Shield.
        /// </summary>
        public static System.Drawing.Bitmap readerTampered {
            get {
                object obj = ResourceManager.GetObject("readerTampered", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates if the reader is in or out of tamper condition..
        /// </summary>
        public static string ReaderTamperStatusTooltip {
            get {
                return ResourceManager.GetString("ReaderTamperStatusTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Bitmap similar to icons8-Window 8-Ghost.
        /// </summary>
        public static System.Drawing.Bitmap readerUnknown {
            get {
                object obj = ResourceManager.GetObject("readerUnknown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ISC &apos;Duress Code&apos; feature lets a user enter a special pre-configured, &apos;DURESS&apos; PIN at the controller keypad to generate an &apos;Access Denied&apos; while silently notifying the host application within the system. Check to enable this feature..
        /// </summary>
        public static string ReaderUsePIN1DuressCodeTooltip {
            get {
                return ResourceManager.GetString("ReaderUsePIN1DuressCodeTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reapply Access Right.
        /// </summary>
        public static string ReapplyCaption {
            get {
                return ResourceManager.GetString("ReapplyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile Credential Unique Identifier (CHUID).
        /// </summary>
        public static string ReapplyCHUIDHeader {
            get {
                return ResourceManager.GetString("ReapplyCHUIDHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Card Format (FASC-N).
        /// </summary>
        public static string ReapplyInvalidCard {
            get {
                return ResourceManager.GetString("ReapplyInvalidCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No errors found....
        /// </summary>
        public static string ReapplyNoerrors {
            get {
                return ResourceManager.GetString("ReapplyNoerrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of cards to reapply: .
        /// </summary>
        public static string ReapplyNumCards {
            get {
                return ResourceManager.GetString("ReapplyNumCards", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The following mobile credential CHUIDs are in an invalid format. Please validate the CHUIDS and reapply..
        /// </summary>
        public static string ReapplyReportInstructions {
            get {
                return ResourceManager.GetString("ReapplyReportInstructions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reapply Access Right had errors in 1 card..
        /// </summary>
        public static string ReapplyReportSummary {
            get {
                return ResourceManager.GetString("ReapplyReportSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Bitmap similar to record.
        /// </summary>
        public static System.Drawing.Bitmap record {
            get {
                object obj = ResourceManager.GetObject("record", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Record cannot be saved, as there are Personnel  already present with SamAccount name &quot;{0}&quot;.
        /// </summary>
        public static string RecordCanNotSave {
            get {
                return ResourceManager.GetString("RecordCanNotSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recorded Video HD.
        /// </summary>
        public static string RecordedVideo {
            get {
                return ResourceManager.GetString("RecordedVideo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Bitmap similar to refresh.
        /// </summary>
        public static System.Drawing.Bitmap refresh16 {
            get {
                object obj = ResourceManager.GetObject("refresh16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rejected.
        /// </summary>
        public static string Rejected {
            get {
                return ResourceManager.GetString("Rejected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reminders are done for Personnel.
        /// </summary>
        public static string RemindersDone {
            get {
                return ResourceManager.GetString("RemindersDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reminder sent.
        /// </summary>
        public static string ReminderSent {
            get {
                return ResourceManager.GetString("ReminderSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Bitmap similar to Remove_32.
        /// </summary>
        public static System.Drawing.Bitmap Remove {
            get {
                object obj = ResourceManager.GetObject("Remove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to remove all personnel from the area?.
        /// </summary>
        public static string RemoveAllPersonnelConfirmation {
            get {
                return ResourceManager.GetString("RemoveAllPersonnelConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove all personnel from this area.
        /// </summary>
        public static string RemoveAllPersonnelConfirmationTitle {
            get {
                return ResourceManager.GetString("RemoveAllPersonnelConfirmationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove All Personnel From Area.
        /// </summary>
        public static string RemoveAllPersonnelFromArea {
            get {
                return ResourceManager.GetString("RemoveAllPersonnelFromArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was an error clearing the area..
        /// </summary>
        public static string RemoveAllPersonnelFromAreaClearAreaFailure {
            get {
                return ResourceManager.GetString("RemoveAllPersonnelFromAreaClearAreaFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Personnel was removed from the area..
        /// </summary>
        public static string RemoveAllPersonnelFromAreaClearAreaProgressSuccess {
            get {
                return ResourceManager.GetString("RemoveAllPersonnelFromAreaClearAreaProgressSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove all personnel from area.
        /// </summary>
        public static string RemoveAllPersonnelFromAreaExecutor {
            get {
                return ResourceManager.GetString("RemoveAllPersonnelFromAreaExecutor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was an error removing the personnel from the area..
        /// </summary>
        public static string RemoveAllPersonnelFromAreaProgressSucess {
            get {
                return ResourceManager.GetString("RemoveAllPersonnelFromAreaProgressSucess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove All Personnel From Area.
        /// </summary>
        public static string RemoveAllPersonnelFromAreaProgressTitle {
            get {
                return ResourceManager.GetString("RemoveAllPersonnelFromAreaProgressTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card formats removed to readers..
        /// </summary>
        public static string RemoveCardFormatsToReaders {
            get {
                return ResourceManager.GetString("RemoveCardFormatsToReaders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove selected Card Format(s) from Readers.
        /// </summary>
        public static string RemoveCardFormatVerbDisplayName {
            get {
                return ResourceManager.GetString("RemoveCardFormatVerbDisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Clearances.
        /// </summary>
        public static string RemoveClearances {
            get {
                return ResourceManager.GetString("RemoveClearances", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove [Custom Grouped Clearances].
        /// </summary>
        public static string RemoveCustomClearance {
            get {
                return ResourceManager.GetString("RemoveCustomClearance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removed card format {0} from reader {1}..
        /// </summary>
        public static string RemovedCardFormat {
            get {
                return ResourceManager.GetString("RemovedCardFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removed Card Formats from Readers.
        /// </summary>
        public static string RemovedCardFormatsReader {
            get {
                return ResourceManager.GetString("RemovedCardFormatsReader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully removed clearance &apos;{0}&apos;.
        /// </summary>
        public static string RemovedClearance {
            get {
                return ResourceManager.GetString("RemovedClearance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removed Clearance(s).
        /// </summary>
        public static string RemovedClearances {
            get {
                return ResourceManager.GetString("RemovedClearances", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Areas bulk update in progress for 1 Person of {0}..
        /// </summary>
        public static string RemoveFromArea1BulkUpdate {
            get {
                return ResourceManager.GetString("RemoveFromArea1BulkUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removing Areas bulk update in progress for {0} to {1} people of {2}..
        /// </summary>
        public static string RemoveFromAreaChunkBulkUpdate {
            get {
                return ResourceManager.GetString("RemoveFromAreaChunkBulkUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was an error removing the personnel from the area..
        /// </summary>
        public static string RemoveFromAreaPersistObjectFailure {
            get {
                return ResourceManager.GetString("RemoveFromAreaPersistObjectFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove personnel from area.
        /// </summary>
        public static string RemovePersonFromArea {
            get {
                return ResourceManager.GetString("RemovePersonFromArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Grace Personnel.
        /// </summary>
        public static string RemovePersonFromAreaAndGraceExecutor {
            get {
                return ResourceManager.GetString("RemovePersonFromAreaAndGraceExecutor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to remove personnel from area?.
        /// </summary>
        public static string RemovePersonFromAreaConfirmation {
            get {
                return ResourceManager.GetString("RemovePersonFromAreaConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Personnel.
        /// </summary>
        public static string RemovePersonFromAreaExecutor {
            get {
                return ResourceManager.GetString("RemovePersonFromAreaExecutor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to remove personnel from area due to error {0}..
        /// </summary>
        public static string RemovePersonFromAreaFailure {
            get {
                return ResourceManager.GetString("RemovePersonFromAreaFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Personnel is removed from area..
        /// </summary>
        public static string RemovePersonFromAreaSuccessful {
            get {
                return ResourceManager.GetString("RemovePersonFromAreaSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removing Clearances.
        /// </summary>
        public static string RemovingClearancesTitle {
            get {
                return ResourceManager.GetString("RemovingClearancesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rename Cluster.
        /// </summary>
        public static string RenameCluster {
            get {
                return ResourceManager.GetString("RenameCluster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alt shunt relay output {0}.
        /// </summary>
        public static string RenameCluster_AlternateShuntRelay {
            get {
                return ResourceManager.GetString("RenameCluster_AlternateShuntRelay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        public static string RenameCluster_ButtonOK {
            get {
                return ResourceManager.GetString("RenameCluster_ButtonOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cluster Renamer.
        /// </summary>
        public static string RenameCluster_ClusterRenamingTool {
            get {
                return ResourceManager.GetString("RenameCluster_ClusterRenamingTool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door lock relay output {0}.
        /// </summary>
        public static string RenameCluster_DoorLockRelay {
            get {
                return ResourceManager.GetString("RenameCluster_DoorLockRelay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door switch monitor input {0}.
        /// </summary>
        public static string RenameCluster_DoorSwitchMonitor {
            get {
                return ResourceManager.GetString("RenameCluster_DoorSwitchMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A replacement string value must not be empty; press the Ok button to continue..
        /// </summary>
        public static string RenameCluster_DuplicateName {
            get {
                return ResourceManager.GetString("RenameCluster_DuplicateName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to REX input {0}.
        /// </summary>
        public static string RenameCluster_IgnoreTriggers {
            get {
                return ResourceManager.GetString("RenameCluster_IgnoreTriggers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inbound {0} .
        /// </summary>
        public static string RenameCluster_InboundReader {
            get {
                return ResourceManager.GetString("RenameCluster_InboundReader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;html&gt;&lt;strong&gt;Match case&lt;/strong&gt;&lt;/html&gt;.
        /// </summary>
        public static string RenameCluster_Matchcase {
            get {
                return ResourceManager.GetString("RenameCluster_Matchcase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modified {0} objects..
        /// </summary>
        public static string RenameCluster_ModifiedObjects {
            get {
                return ResourceManager.GetString("RenameCluster_ModifiedObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No changes.
        /// </summary>
        public static string RenameCluster_NoModifications {
            get {
                return ResourceManager.GetString("RenameCluster_NoModifications", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outbound {0}.
        /// </summary>
        public static string RenameCluster_OutboundReader {
            get {
                return ResourceManager.GetString("RenameCluster_OutboundReader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;html&gt;&lt;strong&gt;Replace with&lt;/strong&gt;&lt;/html&gt;.
        /// </summary>
        public static string RenameCluster_ReplaceWith {
            get {
                return ResourceManager.GetString("RenameCluster_ReplaceWith", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RTE Input {0}.
        /// </summary>
        public static string RenameCluster_RequestToExitInput {
            get {
                return ResourceManager.GetString("RenameCluster_RequestToExitInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;html&gt;&lt;strong&gt;Search and Replace&lt;/strong&gt;&lt;/html&gt;.
        /// </summary>
        public static string RenameCluster_SearchAndReplace {
            get {
                return ResourceManager.GetString("RenameCluster_SearchAndReplace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;html&gt;&lt;strong&gt;Search for&lt;/strong&gt;&lt;/html&gt;.
        /// </summary>
        public static string RenameCluster_SearchFor {
            get {
                return ResourceManager.GetString("RenameCluster_SearchFor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shunt expiration relay output {0}.
        /// </summary>
        public static string RenameCluster_ShuntExpirationRelay {
            get {
                return ResourceManager.GetString("RenameCluster_ShuntExpirationRelay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Statistics.
        /// </summary>
        public static string RenameCluster_Stats {
            get {
                return ResourceManager.GetString("RenameCluster_Stats", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Action Taken.
        /// </summary>
        public static string RenameClusterGridColumn_Action {
            get {
                return ResourceManager.GetString("RenameClusterGridColumn_Action", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Action Detail.
        /// </summary>
        public static string RenameClusterGridColumn_Detail {
            get {
                return ResourceManager.GetString("RenameClusterGridColumn_Detail", resourceCulture);
            }
        }
    }
}
