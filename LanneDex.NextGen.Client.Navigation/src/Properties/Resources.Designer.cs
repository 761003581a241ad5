namespace LanneDex.NextGen.Client.Navigation.Properties {
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanneDex.NextGen.Client.Navigation.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon AccessControl {
            get {
                object obj = ResourceManager.GetObject("AccessControl", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Access Control.
        /// </summary>
        internal static string AccessControlPaneName {
            get {
                return ResourceManager.GetString("AccessControlPaneName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The administration workstation configuration file does not exist.
        /// </summary>
        internal static string AdminConfigFileNotExist {
            get {
                return ResourceManager.GetString("AdminConfigFileNotExist", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to After Hours Reader Groups.
        /// </summary>
        internal static string AfterHoursReaderGroups {
            get {
                return ResourceManager.GetString("AfterHoursReaderGroups", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to StarCoupler MiniStar.
        /// </summary>
        internal static string apcStarCouplerMiniStar {
            get {
                return ResourceManager.GetString("apcStarCouplerMiniStar", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to StarCoupler Star.
        /// </summary>
        internal static string apCStarCouplerStar {
            get {
                return ResourceManager.GetString("apCStarCouplerStar", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to StarCoupler WPSC.
        /// </summary>
        internal static string apCStarCouplerWPSC {
            get {
                return ResourceManager.GetString("apCStarCouplerWPSC", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Aperio Doors.
        /// </summary>
        internal static string AperioDoors {
            get {
                return ResourceManager.GetString("AperioDoors", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Card Formats and Keys.
        /// </summary>
        internal static string CardFormatAndKeyPaneName {
            get {
                return ResourceManager.GetString("CardFormatAndKeyPaneName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Client Configuration.
        /// </summary>
        internal static string ClientConfigPaneName {
            get {
                return ResourceManager.GetString("ClientConfigPaneName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Commport_folder {
            get {
                object obj = ResourceManager.GetObject("Commport_folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to apC Comm Ports.
        /// </summary>
        internal static string CommportApcs {
            get {
                return ResourceManager.GetString("CommportApcs", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to iSTAR Comm Ports.
        /// </summary>
        internal static string CommportISCs {
            get {
                return ResourceManager.GetString("CommportISCs", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon digitalCertificate {
            get {
                object obj = ResourceManager.GetObject("digitalCertificate", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Digital Certificates.
        /// </summary>
        internal static string DigitalCertificates {
            get {
                return ResourceManager.GetString("DigitalCertificates", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Door_folder {
            get {
                object obj = ResourceManager.GetObject("Door_folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Doors.
        /// </summary>
        internal static string Doors {
            get {
                return ResourceManager.GetString("Doors", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Elevator_folder {
            get {
                object obj = ResourceManager.GetObject("Elevator_folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Elevators.
        /// </summary>
        internal static string Elevators {
            get {
                return ResourceManager.GetString("Elevators", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Encryption Options.
        /// </summary>
        internal static string EncryptionOptionsDisplayName {
            get {
                return ResourceManager.GetString("EncryptionOptionsDisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The configuration file was not found.
        /// </summary>
        internal static string FileNotFoundException {
            get {
                return ResourceManager.GetString("FileNotFoundException", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap floorfolder16 {
            get {
                object obj = ResourceManager.GetObject("floorfolder16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon Hardware {
            get {
                object obj = ResourceManager.GetObject("Hardware", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hardware.
        /// </summary>
        internal static string HardwarePaneName {
            get {
                return ResourceManager.GetString("HardwarePaneName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hardware Tree.
        /// </summary>
        internal static string HardwareTree {
            get {
                return ResourceManager.GetString("HardwareTree", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Host Modems.
        /// </summary>
        internal static string HostModem {
            get {
                return ResourceManager.GetString("HostModem", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to I/32 Input Boards.
        /// </summary>
        internal static string I32Inputboards {
            get {
                return ResourceManager.GetString("I32Inputboards", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to I/8 Input Boards.
        /// </summary>
        internal static string I8Inputboards {
            get {
                return ResourceManager.GetString("I8Inputboards", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_board_folder {
            get {
                object obj = ResourceManager.GetObject("Input_board_folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Input_Folder {
            get {
                object obj = ResourceManager.GetObject("Input_Folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input Boards.
        /// </summary>
        internal static string Inputboards {
            get {
                return ResourceManager.GetString("Inputboards", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Inputs.
        /// </summary>
        internal static string Inputs {
            get {
                return ResourceManager.GetString("Inputs", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The host name {0} is not valid.
        /// </summary>
        internal static string InvalidHostName {
            get {
                return ResourceManager.GetString("InvalidHostName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The port number is not valid.
        /// </summary>
        internal static string InvalidPortNumber {
            get {
                return ResourceManager.GetString("InvalidPortNumber", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to iSTAR Comm Port.
        /// </summary>
        internal static string iSTARCommPort {
            get {
                return ResourceManager.GetString("iSTARCommPort", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to System Expiration.
        /// </summary>
        internal static string LICENSE_CHECK_SED_CAPTION {
            get {
                return ResourceManager.GetString("LICENSE_CHECK_SED_CAPTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The system license expires on {0}.
        /// </summary>
        internal static string LICENSE_CHECK_SED_MESSAGE {
            get {
                return ResourceManager.GetString("LICENSE_CHECK_SED_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The system license expired on {0}.
        /// </summary>
        internal static string LICENSE_CHECK_SED_MESSAGE_EXPIRED {
            get {
                return ResourceManager.GetString("LICENSE_CHECK_SED_MESSAGE_EXPIRED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The number of simultaneous clients allowed by the license ({0}) has been reached.
        /// </summary>
        internal static string LICENSE_CHECK_SIMULTANEOUS {
            get {
                return ResourceManager.GetString("LICENSE_CHECK_SIMULTANEOUS", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Simultaneous Clients.
        /// </summary>
        internal static string LICENSE_CHECK_SIMULTANEOUS_CLIENTS_CAPTION {
            get {
                return ResourceManager.GetString("LICENSE_CHECK_SIMULTANEOUS_CLIENTS_CAPTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Software Support Agreement.
        /// </summary>
        internal static string LICENSE_CHECK_SSA_CAPTION {
            get {
                return ResourceManager.GetString("LICENSE_CHECK_SSA_CAPTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Evaluation License.
        /// </summary>
        internal static string LICENSE_CHECK_SSA_EVALUATION_CAPTION {
            get {
                return ResourceManager.GetString("LICENSE_CHECK_SSA_EVALUATION_CAPTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The evaluation license expires on {0}.
        /// </summary>
        internal static string LICENSE_CHECK_SSA_EVALUATION_MESSAGE {
            get {
                return ResourceManager.GetString("LICENSE_CHECK_SSA_EVALUATION_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The software support agreement expires on {0}.
        /// </summary>
        internal static string LICENSE_CHECK_SSA_MESSAGE {
            get {
                return ResourceManager.GetString("LICENSE_CHECK_SSA_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The configuration file could not be read.
        /// </summary>
        internal static string LoadXmlException {
            get {
                return ResourceManager.GetString("LoadXmlException", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Handheld Readers.
        /// </summary>
        internal static string LORMEZA_Handheld {
            get {
                return ResourceManager.GetString("LORMEZA_Handheld", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Modem_folder {
            get {
                object obj = ResourceManager.GetObject("Modem_folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Output_board_folder {
            get {
                object obj = ResourceManager.GetObject("Output_board_folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Output_folder {
            get {
                object obj = ResourceManager.GetObject("Output_folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Output Boards.
        /// </summary>
        internal static string Outputboards {
            get {
                return ResourceManager.GetString("Outputboards", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Outputs.
        /// </summary>
        internal static string Outputs {
            get {
                return ResourceManager.GetString("Outputs", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The configuration file path is too long.
        /// </summary>
        internal static string PathTooLongException {
            get {
                return ResourceManager.GetString("PathTooLongException", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon Personnel {
            get {
                object obj = ResourceManager.GetObject("Personnel", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Personnel.
        /// </summary>
        internal static string PersonnelPaneName {
            get {
                return ResourceManager.GetString("PersonnelPaneName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The port value is missing.
        /// </summary>
        internal static string PortArgumentError {
            get {
                return ResourceManager.GetString("PortArgumentError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The port number must be between 0 and 65535.
        /// </summary>
        internal static string PortNumberOutRange {
            get {
                return ResourceManager.GetString("PortNumberOutRange", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The port value is not valid.
        /// </summary>
        internal static string PortValueError {
            get {
                return ResourceManager.GetString("PortValueError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to R/48 Output Boards.
        /// </summary>
        internal static string R48Outputboards {
            get {
                return ResourceManager.GetString("R48Outputboards", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to R/8 Output Boards.
        /// </summary>
        internal static string R8Outputboards {
            get {
                return ResourceManager.GetString("R8Outputboards", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Reader_folder {
            get {
                object obj = ResourceManager.GetObject("Reader_folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Readers.
        /// </summary>
        internal static string Readers {
            get {
                return ResourceManager.GetString("Readers", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RM Reader LCD Message Sets.
        /// </summary>
        internal static string RMReaderLCDMessageSet {
            get {
                return ResourceManager.GetString("RMReaderLCDMessageSet", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The server value is missing.
        /// </summary>
        internal static string ServerArgumentError {
            get {
                return ResourceManager.GetString("ServerArgumentError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The server value is not valid.
        /// </summary>
        internal static string ServerValueError {
            get {
                return ResourceManager.GetString("ServerValueError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon SmartMelvaNorIcon {
            get {
                object obj = ResourceManager.GetObject("SmartMelvaNorIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The system information could not be read from the registry.
        /// </summary>
        internal static string SysInfoRegKeyExcept {
            get {
                return ResourceManager.GetString("SysInfoRegKeyExcept", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon SystemVariableIcon {
            get {
                object obj = ResourceManager.GetObject("SystemVariableIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to System Variables.
        /// </summary>
        internal static string SystemVariablePaneName {
            get {
                return ResourceManager.GetString("SystemVariablePaneName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Save the changes?.
        /// </summary>
        internal static string VerifySaveItems {
            get {
                return ResourceManager.GetString("VerifySaveItems", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The configuration could not be written: a value is missing.
        /// </summary>
        internal static string WriteArgumentNullError {
            get {
                return ResourceManager.GetString("WriteArgumentNullError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The configuration could not be written: a value is out of range.
        /// </summary>
        internal static string WriteArithmeticError {
            get {
                return ResourceManager.GetString("WriteArithmeticError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The configuration could not be written: the folder was not found.
        /// </summary>
        internal static string WriteDirectoryNotFoundException {
            get {
                return ResourceManager.GetString("WriteDirectoryNotFoundException", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The configuration could not be written.
        /// </summary>
        internal static string WriteExceptionError {
            get {
                return ResourceManager.GetString("WriteExceptionError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The configuration could not be written: the file could not be accessed.
        /// </summary>
        internal static string WriteIOExceptionError {
            get {
                return ResourceManager.GetString("WriteIOExceptionError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The configuration could not be written: access is denied by security settings.
        /// </summary>
        internal static string WriteSecurityError {
            get {
                return ResourceManager.GetString("WriteSecurityError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The configuration could not be written: access is not authorized.
        /// </summary>
        internal static string WriteUnauthorizedAccessError {
            get {
                return ResourceManager.GetString("WriteUnauthorizedAccessError", resourceCulture);
            }
        }
    }
}
