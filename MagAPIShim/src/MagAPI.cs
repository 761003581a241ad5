using System;
using System.Text;
using System.Runtime.InteropServices;

namespace MagAPIShim
{

    /// <summary>
    /// Every method here is a static call into magapi.dll or a thin wrapper over one. All handles
    /// are plain IntPtr values, so nothing is closed automatically: a session from
    /// EnableStatusReporting stays open until DisableStatusReporting is called with it.
    /// </summary>
    public class MagAPI
    {
        // -----------------------------------
        // Return codes
        //
        // Set on exit from all of the API's functions.
        public enum Return
        {
            /// <summary>
            /// The native functions return these numbers directly as the enum. Keep every value as
            /// it is, because only Success is zero and every failure is negative, so a check like
            /// "&lt; 0" depends on that split.
            /// </summary>
            Success = 0,
            Timeout = -1,
            Error = -2,
            PrinterError = -3,
            DriverNotCompliant = -4,
            OpenPrinterError = -5,
            /// <summary>
            /// For this code and the next, the underlying cause is not in this enum. It is the
            /// HRESULT the comment refers to, which is not returned through any signature declared
            /// here.
            /// </summary>
            RemoteCommError = -6,       // Error processing remote printer comms.
                                        // Check error code passed back in HRESULT
            LocalCommError = -7,        // Error processing local printer comms.
                                        // Check error code passed back in HRESULT
            SpoolerNotEmpty = -8,       // The Windows spooler has jobs waiting for the printer
            /// <summary>
            /// The comms port allows one API instance at a time, so a second process or session
            /// gets this code instead of sharing the port.
            /// </summary>
            RemoteCommInUse = -9,       // Remote comms port in use by another instance of the API
            LocalCommInUse = -10        // Local comms port in use by another instance of the API
        }

        // -----------------------------------
        // MagAPI configuration flags
        //
        // Specify the reporting that the API is to perform on status.
        public enum Config
        {
            /// <summary>
            /// The value is passed as the dwFlags argument of EnableStatusReporting, so it must
            /// keep matching the native constant.
            /// </summary>
            Normal = 0,     // Default Behaviour
            Quiet = 1       // The API will not present any windows requiring user intervention
        }

        // -----------------------------------
        // Printer connection type
        // ConnectionType as returned by GetConnectionType()
        public enum ConnectionType
        {
            /// <summary>
            /// This is the value used when the printer identity could not be read. It is not proof
            /// that the connection itself failed.
            /// </summary>
            Unknown = 0,    // Unable to read printer identity
            USB = 1,
            Reserved = 2,
            Ethernet = 3,
            File = 4        // Port, will print to a file
        };

        // -----------------------------------
        // Printer Type
        // Printer Types as returned by GetPrinterType()
        public enum PrinterType
        {
            /// <summary>
            /// These numbers must match what the native GetPrinterType reports. Only Enduro gets
            /// special handling in this file, through GetLastEnduroMessage and the longer track
            /// buffers.
            /// </summary>
            Rio = 0,
            AOTA = 1,
            Enduro = 2
        };

        // -----------------------------------
        // Printer Status
        // Status as returned by GetPrinterStatus()
        public enum PrinterStatus
        {
            /// <summary>
            /// GetPrinterStatus returns this enum instead of Return, so a failed call cannot be
            /// told apart from one of these four states by the result alone.
            /// </summary>
            Ready = 0,
            Busy = 1,
            Error = 2,
            Offline = 3
        };

        // -----------------------------------
        // Failure raise behaviour parameter of ErrorResponse()
        // Take the default action for a failure, or cancel the job against current printer status
        public enum Response
        {
            /// <summary>
            /// This is passed to ErrorResponse and applies to later failures on the same session
            /// handle.
            /// </summary>
            OK = 0,
            Cancel = 1
        }

        // -----------------------------------
        // Feed Mode
        // Used by FeedCard()
        // ChipCard instructs the printer to feed a card into the chip reader station,
        // Contactless into the contactless station
        public enum FeedMode
        {
            /// <summary>
            /// Numbering starts at 1 here, so a zero FeedMode is not a named mode.
            /// </summary>
            ChipCard = 1,
            Contactless = 2
        }

        // -----------------------------------
        // Eject Mode
        // Used by SetEjectMode()
        // On instructs the printer to eject the card after processing
        // Off instructs the printer to leave the card in the printer so that a subsequent sequential
        // print job reduces the card processing time.
        public enum EjectMode
        {
            /// <summary>
            /// On is 0, so a default-initialised EjectMode means eject after processing.
            /// </summary>
            On = 0,
            Off = 1
        }

        // -----------------------------------
        // SmartMode
        // Used by SetSmartMode()
        public enum SmartMode
        {
            /// <summary>
            /// The values are sent unchanged to SetSmartMode and must stay in step with the native
            /// constants.
            /// </summary>
            Default = 0,
            Platen = 1
        }

        // -----------------------------------
        // Erase Speed
        // Used by SetEraseSpeed()
        // Thorough takes slightly longer than Quick but erases better
        public enum EraseSpeed
        {
            /// <summary>
            /// Thorough is 0, so it is what a default-initialised EraseSpeed selects.
            /// </summary>
            Thorough = 0,
            Quick = 1
        }

        // -----------------------------------
        // Encoding Specification
        // Used by EncodeMagStripe() and ReadMagStripe() to determine the data encoding standard.
        // ANSI/ISO encoding supports chars x20 thru x5F of tracks 1 and 2 (3 on Enduro)
        // JIS2 encoding supports the chars x30 thru x3F of tracks 1 and 2 (3 on Enduro).
        public enum EncodingSpec
        {
            /// <summary>
            /// The same value must be used for EncodeMagStripe and ReadMagStripe, so data written
            /// in one spec is read back in that spec.
            /// </summary>
            ISO = 0,
            JIS2 = 1
        }

        // -----------------------------------
        // BitsPerCharacter
        // BitsPerCharacter setting used by EncodeMagStripe()
        public enum BitsPerChar
        {
            /// <summary>
            /// With Default, the driver picks per track: BPC5 on tracks 2 and 3, BPC7 on track 1.
            /// </summary>
            Default = 0,    // BPC5 for track2 and track 3, else BPC7
            BPC1 = 1,
            BPC5 = 2,       // always use for track 2, track 3 can use BPC7 as an alternative
            BPC7 = 3
        }

        // -----------------------------------
        // BitsPerInch
        // BitsPerInch setting used by EncodeMagStripe()
        public enum BitsPerInch
        {
            /// <summary>
            /// With Default, the density also depends on the track, so an explicit value overrides
            /// it for every track it is used with.
            /// </summary>
            Default = 0,    // Lo for track1 and track 3, Hi for track2
            BPI75 = 1,
            BPI210 = 2
        }

        // -----------------------------------
        // Parity
        // Parity setting used by EncodeMagStripe()
        public enum Parity
        {
            /// <summary>
            /// For Parity, LRC and Coercivity, Default is 0 and leaves the choice to the driver.
            /// Off, Odd and Even are sent as 1 to 3.
            /// </summary>
            Default = 0,
            Off = 1,
            Odd = 2,
            Even = 3
        }

        // -----------------------------------
        // LRC
        // LRC setting used by EncodeMagStripe()
        public enum LRC
        {
            Default = 0,
            Off = 1,
            Odd = 2,
            Even = 3
        }

        // -----------------------------------
        // Coercivity
        // Coercivity settings used by EncodeMagStripe()
        public enum Coercivity
        {
            /// <summary>
            /// HiCo and LoCo must match the stripe fitted to the card stock being encoded.
            /// </summary>
            Default = 0,
            HiCo = 1,
            LoCo = 2
        }

        // -----------------------------------
        // EnableVerify
        // EnableVerify setting used by EncodeMagStripe()
        public enum Verify
        {
            /// <summary>
            /// When On, EncodeMagStripe is asked to verify what it wrote, so a verify failure
            /// surfaces through its Return code.
            /// </summary>
            Off = 0,
            On = 1
        }

        // -----------------------------------
        // SEM (Smart Edge Measurement) Platen Measurement setting
        // See the programming guide
        [Flags]
        public enum SEMSetting
        {
            /// <summary>
            /// This is a Flags enum, so Default | Platen gives 0x03. Zero is not a named member.
            /// </summary>
            Default = 0x01,
            Platen = 0x02
        }

        // --------------------------------------------
        // MagData structure
        // used by EncodeMagStripe(), ReadMagStripe(), DecodeMagData()
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public class MagData
        {
            /// <summary>
            /// The field order and sizes must match the native MagData layout exactly. It is
            /// marshalled by pointer, and any reordered or resized field shifts everything after
            /// it.
            /// </summary>
            public uint msv_id;
            public uint msg_len;
            public uint tk1_pass;
            public uint tk2_pass;
            public uint tk3_pass;
            /// <summary>
            /// These length fields sit beside fixed buffers. A length is only meaningful up to the
            /// 172-character size of its buffer.
            /// </summary>
            public uint tk1_len;
            public uint tk2_len;
            public uint tk3_len;
            // Increased for Enduro support
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 172)]
            public string tk1;
            /// <summary>
            /// ByValTStr reserves 172 ANSI bytes inline, including the terminator, so at most 171
            /// characters of a track survive the trip into managed code. Longer text is cut off.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 172)]
            public string tk2;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 172)]
            public string tk3;
        };

        /// <summary>
        /// This struct uses Unicode even though PrinterInfo is Ansi, so Version takes 20 UTF-16
        /// characters, which is 40 bytes inside PrinterInfo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SZVersion
        {
            // Version number of the field
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string Version;
        };

        // --------------------------------------------
        // PrinterInfo Structure
        // Used by GetPrinterInfo()
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public class PrinterInfo
        {
            // connection status
            public bool bPrinterConnected;      // set to true if GetPrinterInfo was able to open connection with the printer

            /// <summary>
            /// A C# bool in a Sequential class marshals as a 4-byte Win32 BOOL, so
            /// bPrinterConnected takes 4 bytes and eModel starts at offset 4.
            /// </summary>
            public uint eModel;                 // Printer model
            /// <summary>
            /// The string fields here are inline Ansi buffers of fixed size: 30 bytes for the model
            /// and 20 for each serial number. Text is truncated to one less than that size.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
            public string sModel;               // model description
            public uint ePrintheadType;         // Printhead type

            // serial numbers for printer, printhead and driver (pcb)
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string sPrinterSerial;       // Printer serial nbr
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string sPrintheadSerial;     // Printhead serial nbr
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string sPCBSerial;           // Driver Board (PCB) serial nbr
            /// <summary>
            /// Firmware is embedded by value, so its 40 bytes sit between sPCBSerial and iDummy1 in
            /// the native layout.
            /// </summary>
            public SZVersion Firmware;          // firmware version

            /// <summary>
            /// These three fields only keep later fields at the right offset. Removing them would
            /// misread every counter that follows.
            /// </summary>
            public uint iDummy1;
            public uint iDummy2;
            public uint iDummy3;
            /// <summary>
            /// The meaning of the bits depends on eModel, so decode this value only after checking
            /// the model.
            /// </summary>
            public uint iBitFields;             // misc bit fields, according to model
            public uint iDensity;               // printing density
            public uint iHandFeed;              // flag for feeding manually, on / off

            /// <summary>
            /// All counters are unsigned 32-bit values, copied as the driver reports them.
            /// </summary>
            public uint iCardsPrinted;          // total cards printed by this printer
            public uint iCardsOnPrinthead;      // cards printed by the current printhead
            public uint iDyePanelsPrinted;      // total dye panels printed by this printer
            public uint iCleansSinceShipped;    // total cleans performed by this printer
            public uint iDyePanelsSinceClean;   // dye panels printed since last clean
            public uint iCardsSinceClean;       // cards printed since last clean
            public uint iCardsBetweenCleans;    // cards printed between cleans

            public uint iPrintHeadPosn;         // printhead position
            public uint iImageStartPosn;        // image start position
            public uint iImageEndPosn;          // image end position

            // Error information
            public uint iMajorError;            // major error number
            public uint iMinorError;            // minor error number

            // TAG details
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string sTagUID;              // UID, Unique Identification number
            public uint iShotsOnFilm;           // Number of colour panels
            public uint iShotsUsed;             // Number of colour panels used
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string sDyeFilmType;         // Dye panel type
            public uint iColourLength;          // Colour length
            public uint iResinLength;           // Resin length
            public uint iOvercoatLength;        // Overcoat length
            public uint eDyeFlags;
            public uint iCommandCode;
            /// <summary>
            /// This is an undecoded uint. Any conversion to a date is left to the caller.
            /// </summary>
            public uint iDOB;                   // Date created
            public uint eDyeFilmManuf;          // Dye film manufacturer
            public uint eDyeFilmProg;           // Dye film programming level
        }

        // --------------------------------------------
        // APIVersion Structure
        // Used by GetAPIVersion()
        [StructLayout(LayoutKind.Sequential)]
        public class APIVersion
        {
            /// <summary>
            /// All four fields are 32-bit unsigned values in native order: Major, Minor, Build,
            /// Private.
            /// </summary>
            public uint Major;
            public uint Minor;
            public uint Build;
            public uint Private;
        };

        // ---------------------------------------------
        // MagAPI functions
        //
        // Opens a status reporting session for the printer device context.
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern public static Return EnableStatusReporting(IntPtr hDC, out IntPtr phSession, Config dwFlags);

        // ---------------------------------------------
        // MagAPI functions
        //
        // Closes a status reporting session
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern public static Return DisableStatusReporting(IntPtr hSession);

        // ---------------------------------------------
        // MagAPI functions
        //
        // Gets the printer's connection type.
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern public static Return GetConnectionType(IntPtr hSession);

        // ---------------------------------------------
        // MagAPI functions
        //
        // Gets the type of printer.
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern public static Return GetPrinterType(IntPtr hSession);

        // ---------------------------------------------
        // MagAPI functions
        //
        // Feeds a card
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern private static Return FeedCardW(IntPtr hSession, FeedMode dwMode, int iParam, [MarshalAs(UnmanagedType.LPWStr)] string lpszJobName);

        // ---------------------------------------------
        // MagAPI functions
        //
        // Ejects a card
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern private static Return EjectCardW(IntPtr hSession, [MarshalAs(UnmanagedType.LPWStr)] string lpwszJobName);

        // ---------------------------------------------
        // MagAPI functions
        //
        // Sends a printer native command
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern public static Return GeneralCommand(IntPtr hSession, [MarshalAs(UnmanagedType.LPStr)] string CommandString);

        // ---------------------------------------------
        // MagAPI functions
        //
        // Wait till the driver confirms that the printer has finished printing
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern public static Return WaitForPrinter(IntPtr hSession);

        // ---------------------------------------------
        // MagAPI functions
        //
        // Get the last message displayed by the driver and closes the window containing the message
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern private static Return GetLastPrinterMessage(IntPtr hSession, [Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder PrinterMsg, ref int dwBufferSize);

        // ---------------------------------------------
        // MagAPI functions
        //
        // Get the last message displayed by the driver and closes the window containing the message - Enduro only
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern private static Return GetLastEnduroMessage(IntPtr hSession, [Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder EnduroMessage, ref int dwBufferSize);

        // ---------------------------------------------
        // MagAPI functions
        //
        // Encode a magnetic stripe track
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern public static Return EncodeMagStripe(IntPtr hSession, int iTrackNo, int iCharCount, [In, MarshalAs(UnmanagedType.LPStr)] string msg, EncodingSpec iEncodingSpec, Verify iVerify, Coercivity iCoercivity, BitsPerChar iBitsPerChar, BitsPerInch iBitsPerInch, Parity iParity, LRC iLRC);

        // ---------------------------------------------
        // MagAPI functions
        //
        // Read a magnetic stripe into the MagData structure
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern public static Return ReadMagStripe(IntPtr hSession, [Out, MarshalAs(UnmanagedType.LPStruct)] MagData pMSV, EncodingSpec iEncodingSpec);

        // ---------------------------------------------
        // MagAPI functions
        //
        // Decodes the data held in the MagData structure.
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern public static Return DecodeMagData([In, Out, MarshalAs(UnmanagedType.LPStruct)] MagData pMSV);

        // ---------------------------------------------
        // MagAPI functions
        //
        // Sets whether the printer ejects the card after each print job or not
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern public static Return SetEjectMode(IntPtr hSession, EjectMode iMode);

        // ---------------------------------------------
        // MagAPI functions
        //
        // Gets the last status of the printer as a value
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern public static PrinterStatus GetPrinterStatus(IntPtr hSession);

        // ---------------------------------------------
        // MagAPI functions
        //
        // Gets the printer info structure
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern public static Return GetPrinterInfo(IntPtr hSession, [Out, MarshalAs(UnmanagedType.LPStruct)] PrinterInfo prninfo);

        // ---------------------------------------------
        // MagAPI functions
        //
        // Prints a test card
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern public static Return PrintTestCard(IntPtr hSession);

        // ---------------------------------------------
        // MagAPI functions
        //
        // Cleans the printer
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern public static Return CleanPrinter(IntPtr hSession);

        // ---------------------------------------------
        // MagAPI functions
        //
        // Restarts the printer to its power on state
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern public static Return RestartPrinter(IntPtr hSession);

        // ---------------------------------------------
        // MagAPI functions
        //
        // Turns the card over
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern public static Return FlipCard(IntPtr hSession);

        // ---------------------------------------------
        // MagAPI functions
        //
        // Sets the smart mode
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern public static Return SetSmartMode(IntPtr hSession, SmartMode iParam);

        // ---------------------------------------------
        // MagAPI functions
        //
        // Sets the smart location - position for card
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern public static Return SetSmartLocation(IntPtr hSession, int iParam);

        // ---------------------------------------------
        // MagAPI functions
        //
        // Erases the card over the rectangle defined by its corners
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern public static Return EraseCard(IntPtr hSession, int iBottomLeftX, int iBottomLeftY, int iTopRightX, int iTopRightY);

        // ---------------------------------------------
        // MagAPI functions
        //
        // Set the erase speed as Thorough or Quick.
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern public static Return SetEraseSpeed(IntPtr hSession, EraseSpeed iParam);

        // ---------------------------------------------
        // MagAPI functions
        //
        // Gets the API's version.
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern public static Return GetAPIVersion(IntPtr hSession, [Out, MarshalAs(UnmanagedType.LPStruct)] APIVersion APIVersion);

        // ---------------------------------------------
        // MagAPI functions
        //
        // Determine the behaviour of the API on an error response where the printer returns an error code.
        [DllImport("magapi.dll", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        extern public static Return ErrorResponse(IntPtr hSession, Response iParam);

        // ---------------------------------------------
        // MagAPI wrappers

        // Feeds the card into the chip reader or the contactless reader station
        public static Return FeedCard(IntPtr hSession, FeedMode dwMode, int iParam)
        {
            // A single space is always sent as the job name, so callers of FeedCard cannot supply
            // their own.
            return FeedCardW(hSession, dwMode, iParam, " ");
        }

        // Ejects the card
        public static Return EjectCard(IntPtr hSession)
        {
            // A single space is always sent as the job name, so callers cannot set one.
            return EjectCardW(hSession, " ");
        }

        // Gets the last message displayed by the driver and closes it, using a 1000 char buffer.
        public static Return GetLastPrinterMessage(IntPtr hSession, StringBuilder PrinterMsg)
        {
            // The driver is told the buffer holds 1000 characters. The call passes the size by
            // ref, so the native side may rewrite it, but the updated value is dropped when this
            // method returns.
            int dwBufferSize = 1000;
            PrinterMsg.EnsureCapacity(dwBufferSize);
            // Overload resolution picks the private three-argument extern here, not this wrapper,
            // because of the ref int argument.
            return GetLastPrinterMessage(hSession, PrinterMsg, ref dwBufferSize);
        }

        // Gets the last message displayed by the driver and closes the window containing the message - Enduro only,
        // using a 1000 char buffer.
        public static Return GetLastEnduroMessage(IntPtr hSession, StringBuilder EnduroMessage)
        {
            // This uses the same 1000-character size, counted in wide characters because the
            // buffer is marshalled as LPWStr. The size written back by the native call is
            // discarded.
            int dwBufferSize = 1000;
            EnduroMessage.EnsureCapacity(dwBufferSize);
            return GetLastEnduroMessage(hSession, EnduroMessage, ref dwBufferSize);
        }
    };
}
