using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Runtime.InteropServices;
using System.Threading;
using System.Drawing.Printing;
using IniFileLib;

namespace SmartCardLib
{
    /// <summary>
	/// Summary description for Tango2EMifareDevice. 
	/// </summary>
	public class Tango2EMifareDevice : SmartCard
    {
        #region Errors

        public const int TANGO2E_OK = 0;

        /// <summary>
        /// Codes 392 to 403 and 411 to 416 are referenced only by GetErrorString within this class.
        /// </summary>
        public const int ERR_TANGO2E_FAIL_INITIALIZE_COM = 392;
        public const int ERR_TANGO2E_COM_NOT_INITIALIZED = 393;
        public const int ERR_TANGO2E_FAIL_PURGE_COM = 394;
        public const int ERR_TANGO2E_FAIL_SEND_COMMAND = 395;
        public const int ERR_TANGO2E_FAIL_RECEIVE_DATA = 396;
        public const int ERR_TANGO2E_INVALID_REPLY = 397;
        public const int ERR_TANGO2E_RECEIVED_WRONG_FOOTER = 398;
        public const int ERR_TANGO2E_RECEIVED_WRONG_HEADER = 399;
        public const int ERR_TANGO2E_CRC_MISMATCH = 402;
        public const int ERR_TANGO2E_NO_DATA_RETURN = 403;

        public const int ERR_TANGO2E_INVALID_PARAMETER = 411;
        public const int ERR_TANGO2E_INVALID_COM_PORT = 412;
        public const int ERR_TANGO2E_INVALID_BAUD_RATE = 413;
        public const int ERR_TANGO2E_INVALID_PARITY = 414;
        public const int ERR_TANGO2E_INVALID_DATA_BIT = 415;
        public const int ERR_TANGO2E_INVALID_STOP_BIT = 416;

        /// <summary>
        /// A nonzero error byte from the encoder (cErrorCode) is returned unchanged by the block
        /// and serial-number methods, so its value is matched directly against codes 1 to 7 and the
        /// 1xx group below.
        /// </summary>
        public const int ERR_TANGO2E_INVALID_BAUD = 1;
        public const int ERR_TANGO2E_FAIL_WRITE_EEPROM = 2;
        public const int ERR_TANGO2E_INVALID_COMMAND = 3;
        public const int ERR_TANGO2E_FAIL_COMMUNICATE_READER = 4;
        public const int ERR_TANGO2E_INVALID_WIEGAND_FORMAT = 5;
        public const int ERR_TANGO2E_WIEGAND_PARITY_ERROR = 6;
        public const int ERR_TANGO2E_NO_WIEGAND_DATA = 7;

        /// <summary>
        /// The 1xx group is 100 plus an offset; ERR_TANGO2E_UNKNOWN_ERROR (113) is rewritten to
        /// ERR_TANGO2E_INVALID_SECTOR_KEYS by ReadBlock, WriteBlock and CheckTransportState before
        /// they return.
        /// </summary>
        public const int ERR_TANGO2E_NO_CARD = 1*100;
        public const int ERR_TANGO2E_FAIL_RESET_MIFARE = (1*100) + 1;
        public const int ERR_TANGO2E_FAIL_SELECT_CARD = (1*100) + 2;
        public const int ERR_TANGO2E_FAIL_LOGIN = (1*100) + 3;
        public const int ERR_TANGO2E_FAIL_READ = (1*100) + 4;
        public const int ERR_TANGO2E_FAIL_WRITE = (1*100) + 5;
        public const int ERR_TANGO2E_FAIL_READ_AFTER_WRITE = (1*100) + 6;
        public const int ERR_TANGO2E_FAIL_INCREMENT = (1*100) + 7;
        public const int ERR_TANGO2E_FAIL_READ_AFTER_INCREMENT = (1*100) + 8;
        public const int ERR_TANGO2E_FAIL_DECREMENT = (1*100) + 9;
        public const int ERR_TANGO2E_FAIL_READ_AFTER_DECREMENT = (1*100) + 10;
        public const int ERR_TANGO2E_FAIL_DECREMENT_EMPTY = (1*100) + 11;
        public const int ERR_TANGO2E_NO_VALUE_BLOCK = (1*100) + 12;
        public const int ERR_TANGO2E_UNKNOWN_ERROR = (1*100) + 13;
        public const int ERR_TANGO2E_UNKNOWN_COMMAND = (1*100) + 14;
        public const int ERR_TANGO2E_FAIL_AUTHENTICATE = (1*100) + 15;
        public const int ERR_TANGO2E_AUTHENTICATION_KEY = (1*100) + 16;
        public const int ERR_TANGO2E_CRC = (1*100) + 17;
        public const int ERR_TANGO2E_MIFARE_READ = (1*100) + 18;

        /// <summary>
        /// ERR_TANGO2E_ICLASS_READ (200) also serves as the offset added to nonzero native
        /// statuses, so a native 3 becomes 203 and GetErrorString then shows the
        /// ERR_TANGO2E_ICLASS_TIMEOUT message for it.
        /// </summary>
        public const int ERR_TANGO2E_ICLASS_READ = (2*100) + 0;
        public const int ERR_TANGO2E_ICLASS_WRITE = (2*100) + 1;
        public const int ERR_TANGO2E_ACK_NOT_RECEIVED = (2*100) + 2;
        public const int ERR_TANGO2E_ICLASS_TIMEOUT = (2*100) + 3;
        public const int ERR_TANGO2E_NO_ICLASS_READER = (2*100) + 4;
        public const int ERR_TANGO2E_ICLASS_READER_PRESENT = (2*100) + 5;

        /// <summary>
        /// -103 and -104 are reached in WriteBlock as -303 and -304 plus the 200 offset; -105 is
        /// set directly by ReadBlock when DecodePIN fails.
        /// </summary>
        public const int ERR_TANGO2E_NO_SMARTFRAME = -16;
        public const int ERR_TANGO2E_TOOLONG_SMARTFRAME = -103;
        public const int ERR_TANGO2E_TOOLONG_SMARTPIN = -104;
        public const int ERR_TANGO2E_INVALID_SMARTPIN = -105;

        /// <summary>
        /// These two are assigned by this class itself: -500 by ProgramAIDToMAD for a sector of 16
        /// or more, and -501 in place of ERR_TANGO2E_UNKNOWN_ERROR after a logon, read or write.
        /// </summary>
        public const int ERR_TANGO2E_INVALID_SECTOR = -500;
        public const int ERR_TANGO2E_INVALID_SECTOR_KEYS = -501;

        #endregion

        #region Engine Function Imports
        #pragma warning disable 1591
        /// <summary>
        /// Opens a status session for the printer device context and returns its handle through
        /// phSession; PrintPage stores it in _session, which EjectCardA, WaitForPrinter and
        /// DisableStatusReporting later receive.
        /// </summary>
        [DllImport("MAGAPI.dll")]
        public static extern int EnableStatusReporting(
            int hDC,
            ref uint phSession,
            uint dwFlags);

        [DllImport("MAGAPI.dll")]
        public static extern int DisableStatusReporting(
            uint hSession);

        /// <summary>
        /// The A and W variants differ only in how the job name is marshaled (ANSI LPStr versus
        /// Unicode LPWStr); this class calls only the A forms.
        /// </summary>
        [DllImport("MAGAPI.dll")]
        public static extern int FeedCardA(
            uint hSession, uint dwMode, Int16 iParam,
            [MarshalAs(UnmanagedType.LPStr)] string lpszJobName);
    
        [DllImport("MAGAPI.dll")]
        public static extern int FeedCardW(
            uint hSession, uint dwMode, Int16 iParam,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszJobName);

        [DllImport("MAGAPI.dll")]
        public static extern int EjectCardA(
            uint hSession,
            [MarshalAs(UnmanagedType.LPStr)] string lpszJobName);
    
        [DllImport("MAGAPI.dll")]
        public static extern int EjectCardW(
            uint hSession,
            [MarshalAs(UnmanagedType.LPWStr)] string lpszJobName);

        [DllImport("MAGAPI.dll")]
        public static extern int WaitForPrinter(
            uint hSession);

        [DllImport("encoderdrv.dll")]
        public static extern Int16 ResetMifare(
            Int16 nPort,
            int BaudRate);

        /// <summary>
        /// Each encoderdrv.dll call takes the port number and baud rate again and returns an Int16
        /// status, while the card-level outcome comes back separately in the retCode or errCode
        /// byte, so callers check both.
        /// </summary>
        [DllImport("encoderdrv.dll")]
        public static extern Int16 GetMifareCardID(
            Int16 nPort,
            int BaudRate,
            ref byte retCode,
            ref uint cardID);

        /// <summary>
        /// keyType is an op code byte: 0xaa, commented in the callers as Key A authentication, is
        /// passed for reads and trailer checks, and 0xbb for the logon in WriteBlock.
        /// </summary>
        [DllImport("encoderdrv.dll")]
        public static extern Int16 LogonMifare(
            Int16 nPort,
            int BaudRate,
            ref byte errCode,
            [MarshalAs(UnmanagedType.LPArray)] byte[] keyA,
            byte keyType,
            byte sector);

        /// <summary>
        /// Callers pass a 32-byte buffer here and hand it to ByteToHex afterwards.
        /// </summary>
        [DllImport("encoderdrv.dll")]
        public static extern Int16 ReadMifare(
            Int16 port,
            int BaudRate,
            ref byte errCode,
            [MarshalAs(UnmanagedType.LPArray)] byte[] data,
            byte block);


        [DllImport("encoderdrv.dll")]
        public static extern Int16 WriteMifare(
            Int16 port,
            int BaudRate,
            ref byte errCode,
            [MarshalAs(UnmanagedType.LPArray)] byte[] data,
            byte block);

        /// <summary>
        /// ReadCardSerialNumber passes a 12-byte buffer and formats only its first seven bytes.
        /// </summary>
        [DllImport("encoderdrv.dll")]
        public static extern Int16 GetLongCardID(
            Int16 port,
            int BaudRate,
            ref byte errCode,
            [MarshalAs(UnmanagedType.LPArray)] byte[] data);

        /// <summary>
        /// CloseDevice calls this with _portNumber and discards the returned status.
        /// </summary>
        [DllImport("encoderdrv.dll")]
        public static extern Int16 CloseCommPort(
            Int16 port);


        /// <summary>
        /// ReadBlock treats the value returned through length as a bit count and derives its nibble
        /// and byte counts from it.
        /// </summary>
        [DllImport("Cpsmlib.Dll")]
        public static extern int deFromSmartFrame(
            ref byte length,
            [MarshalAs(UnmanagedType.LPArray)] byte[] smartFrame,
            [MarshalAs(UnmanagedType.LPArray)] byte[] data);

        /// <summary>
        /// WriteBlock writes outData only when this returns 0 and maps a return of -1 to -303.
        /// </summary>
        [DllImport("Cpsmlib.Dll")]
        public static extern int deToSmartFrame(
            byte length,
            [MarshalAs(UnmanagedType.LPArray)] byte[] data,
            [MarshalAs(UnmanagedType.LPArray)] byte[] smartFrame);

        #pragma warning restore 1591
        #endregion

        /// <summary>
        /// Filled by EnableStatusReporting in PrintPage; stays 0 until a feed has been attempted.
        /// </summary>
        private uint _session = 0;
        /// <summary>
        /// Parsed from the port string in OpenDevice; becomes 0 when parsing fails.
        /// </summary>
        private Int16 _portNumber = 1;
        /// <summary>
        /// Also the fallback when the baud string in OpenDevice does not parse.
        /// </summary>
        private int _baudRate = 9600;
        /// <summary>
        /// Set by PrintPage and SetCardPosition after a feed, even a failed one, and cleared by
        /// CloseDevice; while true, SetCardPosition returns 0 without printing again.
        /// </summary>
        private bool _inEncodePosition = false;
        /// <summary>
        /// Serves as the PrintDocument name and as the job name given to FeedCardA and EjectCardA.
        /// </summary>
        private string _jobName = "document";
        /// <summary>
        /// Written by PrintPage during pd.Print() and returned by SetCardPosition, which resets it
        /// to 0 before printing.
        /// </summary>
        private int _printError = 0;
        /// <summary>
        /// When true, PrintPage cancels the page after feeding; SetCardPosition sets it before
        /// every print, and OpenDevice and CloseDevice clear it.
        /// </summary>
        private bool _wedgeOnly = false;
        /// <summary>
        /// Lets ProgramAIDToMAD record a sector in MAD1[1] for only the first qualifying AID after
        /// each OpenDevice.
        /// </summary>
        private bool _infoPgmed = false;

        /// <summary>
        /// Guards the printer and port shutdown in CloseDevice; set only by OpenDevice.
        /// </summary>
        private bool is_open = false;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="type"></param>
        public Tango2EMifareDevice(IniFileLib.SmartCardInfo.DeviceTypes type): base( type)
        {
            _inEncodePosition = false;
            _wedgeOnly = false;
        }

        /// <summary>
        /// Open the communication 
        /// </summary>
        /// <param name="deviceName"></param>
        /// <param name="port"></param>
        /// <param name="baud"></param>
        /// <returns></returns>
        public override int OpenDevice( string deviceName, string port, string baud)
        {
            DisplayStatus( "OpenDevice.Text");
            _deviceName = deviceName;
            // An empty device name falls back to a fixed printer name, which SetCardPosition later
            // uses as PrinterName.
            if( deviceName == ""){
                _deviceName = "Magicard Rio/Tango 2e";
            }

            // The port string is expected to begin with the COM prefix text from Resources; with a
            // three-character prefix and a port of "COM3", Substring leaves "3" and _portNumber
            // becomes 3. A port shorter than the prefix makes Substring throw outside the try
            // blocks.
            string ComPortString = Resources.GetString( "COM.Text");
            int cpLength = ComPortString.Length;
            string sPortNum = port.Substring( cpLength, port.Length - cpLength);
            // A non-numeric or out-of-range remainder lands in the catch and leaves port 0.
            try{
                _portNumber = Convert.ToInt16( sPortNum);
            }
            catch( Exception e){
                string s = e.Message; 
                _portNumber = 0;
            }
            // A baud string that does not parse resets the rate to 9600 instead of failing the
            // open.
            try{
                _baudRate = Convert.ToInt32( baud);
            }
            catch( Exception e){
                string s = e.Message; 
                _baudRate = 9600;
            }
            _wedgeOnly = false;
            _infoPgmed = false;

            // No native call is made here, so this method always returns TANGO2E_OK and an
            // unreachable device shows up only on the first printer or encoder call.
            is_open = true;

            return TANGO2E_OK;
        }

        /// <summary>
        /// Close the communication port
        /// </summary>
        /// <param name="ejectFlag"></param>
        /// <param name="waitFlag"></param>
        /// <returns></returns>
        public override int CloseDevice( bool ejectFlag, bool waitFlag)
        {
            // Cleared even when the device is not open, so the next SetCardPosition feeds a new
            // card.
            _inEncodePosition = false;
            int error = 0;
            if( is_open)
            {
                // An eject failure shows a message box only for positive native codes, which are
                // also offset by 200; negative codes pass through unchanged and silently.
                if( ejectFlag){
                    error = EjectCardA( _session, _jobName);
                    if( error != 0){
                        if( error > 0){
                            error += ERR_TANGO2E_ICLASS_READ;
                            MessageBox.Show( 
                                Resources.GetString( "EjectError.Text"),
                                Resources.GetString( "CCureIdError.Text"), 
                                MessageBoxButtons.OK,       
                                MessageBoxIcon.Error);
                        }
                    }
                }
                // Unlike the eject branch, this branch shows its message for any nonzero result,
                // while still offsetting only positive codes.
                if( waitFlag){
                    error = WaitForPrinter( _session);
                    if( error != 0){
                        if( error > 0){
                            error += ERR_TANGO2E_ICLASS_READ;
                        }
                        MessageBox.Show( 
                            Resources.GetString( "WaitError.Text"),
                            Resources.GetString( "CCureIdError.Text"), 
                            MessageBoxButtons.OK,       
                            MessageBoxIcon.Error);
                    }
                }
                // Each step overwrites error, so when the device is open the return value comes
                // from DisableStatusReporting, offset by 200 if nonzero; eject and wait failures
                // reach the user only through the message boxes.
                error = DisableStatusReporting( _session);
                if( error != 0){
                    error += ERR_TANGO2E_ICLASS_READ;
                }

                _wedgeOnly = false;
                CloseCommPort( _portNumber);

                is_open = false;
            }
            // Runs whether or not the device was open; closing a device that is not open returns
            // 0.
            CloseStatus();

            return error; 
        }

        /// <summary>
        /// Performs no device action and always reports success.
        /// </summary>
        public override int CloseDevice2Move( bool ejectFlag, bool waitFlag)
        { 
            return 0;
        }
        
        /// <summary>
        /// Test the connection to the printer and its encoder
        /// </summary>
        /// <param name="deviceName"></param>
        /// <param name="port"></param>
        /// <param name="baud"></param>
        /// <returns></returns>
        public override int TestConnection( string deviceName, string port, string baud)
        {
            // OpenDevice always returns TANGO2E_OK, so GetMifareCardID always runs; only its Int16
            // status becomes the result, and the card error byte it fills is not examined.
            int error = OpenDevice( deviceName, port, baud);
            if( error == TANGO2E_OK){
                byte cErrorCode = 0;
                uint cardID = 0;
                error = GetMifareCardID( 
                    _portNumber, 
                    _baudRate, 
                    ref cErrorCode, 
                    ref cardID);
            }
            // CloseDevice runs on success and failure alike, and its own result is discarded.
            CloseDevice( false, false);
            return error;
        }


        /// <summary>
        /// return the card serial number (CSN) element from card(if present)
        /// </summary>
        /// <param name="cardSerialNumber"></param>
        /// <returns></returns>
        public override int ReadCardSerialNumber(ref string cardSerialNumber)
        {
            DisplayStatus( "ReadCardNum.Text");

            // Feeds the card to the encode position first unless an earlier call already did; the
            // two-second pause follows whether or not the feed succeeded.
            int error = SetCardPosition();
            System.Threading.Thread.Sleep( 2000);
            if( error == 0){
                byte cErrorCode = 0;
                uint cardID = 0;

                byte[] data = new byte[12];
                // The LongCSN_81 flag in the base class's TemplateData selects the seven-byte
                // serial read over the 32-bit numeric ID.
                if( ( (SmartCardInfo.FormatAttributes)TemplateData.attributes & SmartCardInfo.FormatAttributes.LongCSN_81) == SmartCardInfo.FormatAttributes.LongCSN_81)
                {
                    error = GetLongCardID( 
                        _portNumber, 
                        _baudRate, 
                        ref cErrorCode, 
                        data);
                }
                else
                {
                    error = GetMifareCardID( 
                        _portNumber, 
                        _baudRate, 
                        ref cErrorCode, 
                        ref cardID);
                }
                // Two levels of failure: a nonzero native status is offset by 200, while a nonzero
                // encoder error byte is returned as it is.
                if( error == 0){
                    if( cErrorCode == 0){
                        if( ( (SmartCardInfo.FormatAttributes)TemplateData.attributes & SmartCardInfo.FormatAttributes.LongCSN_81) == SmartCardInfo.FormatAttributes.LongCSN_81)
                        {
                            // The seven bytes are emitted last-first as two-digit lowercase hex,
                            // so data bytes 0 to 6 holding 01 02 03 04 05 06 07 give
                            // "07060504030201".
                            cardSerialNumber =
                                String.Format( "{0,2:x2}{1,2:x2}{2,2:x2}{3,2:x2}{4,2:x2}{5,2:x2}{6,2:x2}",
                                                                    data[6],data[5],data[4],data[3],data[2],data[1],data[0]);
                        }
                        else
                        {
                            // The 32-bit ID reaches ConvertCSN as its decimal text, so an ID of
                            // 305419896 is passed as "305419896".
                            cardSerialNumber = ConvertCSN( ( cardID).ToString());
                        }
                        error = 0;
                    }
                    else{
                        error = cErrorCode;
                    }
                }
                else{
                    error += ERR_TANGO2E_ICLASS_READ;
                }
            }
            // The status display is closed only on failure; on success it stays open for the steps
            // that follow.
            if( error != 0){
                CloseStatus();
            }
            return error;
        }

        /// <summary>
        /// Read a card block
        /// </summary>
        /// <returns></returns>
        public override int ReadBlock(
            int sector, int block,
            byte[] readKey, int numFmtBits, ref byte[] data, ref int numNibbles,
            bool smartFrame, bool smartPIN)
        {
            DisplayStatus( "ReadBlock.Text", sector);
  
            byte cErrorCode = 0;
            uint cardID = 0;
            // The status and error byte of this ID query are discarded; only the LogonMifare that
            // follows decides the outcome.
            GetMifareCardID( _portNumber, _baudRate, ref cErrorCode, ref cardID);

            int error = LogonMifare( 
                _portNumber, 
                _baudRate, 
                ref cErrorCode, 
                readKey, 
                0xaa, // op code for authenticate to Key A
                (byte)sector);        
            if( error == 0){
                if( cErrorCode == 0){
                    // Absolute block number with four blocks per sector: sector 5, block 1 gives
                    // 21. Because of the byte cast, sector * 4 + block must stay below 256.
                    byte secBlk = (byte) ( ( sector * 4) + block);
                    // The raw block lands in this 32-byte scratch buffer and ByteToHex then
                    // produces the caller's data from it.
                    byte[] readData = new byte[32];
                    UpdateStatus();
                    error = ReadMifare( 
                        _portNumber, 
                        _baudRate, 
                        ref cErrorCode, 
                        readData, secBlk);        
                    if( error == 0){
                        if( cErrorCode == 0){
                            ByteToHex( readData, ref data);
                            // SmartPIN decoding applies only to block 1; with smartPIN set on any
                            // other block, the smartFrame test decides instead.
                            if( smartPIN & ( block == 1)){
                                byte[] pin = new byte[17];
                                // Any DecodePIN failure is reported as
                                // ERR_TANGO2E_INVALID_SMARTPIN, whatever code DecodePIN itself
                                // returned.
                                error = DecodePIN( data, ref numNibbles, ref pin);
                                if( error == 0){
                                    // Only the first numNibbles entries of data are overwritten
                                    // with the decoded PIN; the rest keep the converted block
                                    // contents.
                                    for( int i = 0; i < numNibbles; ++i){
                                        data[i] = pin[i];
                                    }
                                    //convert number of nibbles to number of bits
                                    numNibbles = numNibbles * 2;    
                                }
                                else{
                                    error = ERR_TANGO2E_INVALID_SMARTPIN;
                                }
                            }
                            else if( smartFrame){
                                // deFromSmartFrame fills inLength, which the code below treats as
                                // the payload length in bits.
                                byte inLength = 0;
                                byte[] outData = new byte[17];
                                error = deFromSmartFrame( 
                                    ref inLength, 
                                    data, 
                                    outData);
                                // A nonzero result from deFromSmartFrame is returned as it is,
                                // without the 200 offset.
                                if( error == 0){
                                    // For inLength 26: numNibbles is 6, the remainder is 2, so
                                    // numBytes rounds up to 4 and four bytes of outData are copied
                                    // over the start of data.
                                    numNibbles = inLength / 4;
                                    int m = inLength % 8;
                                    int numBytes = ( m == 0) ? 
                                        inLength / 8 : inLength / 8 + 1;
                                    for( int i=0; i < numBytes; ++i){
                                        data[i] = outData[i];
                                    }
                                }
                            }
                            else{
                                // An unframed block is reported as 32 nibbles, that is the full 16
                                // bytes.
                                numNibbles = 32;
                            }
                        }
                        else{
                            error = cErrorCode;
                        }
                    }
                    else
                    {
                        error += ERR_TANGO2E_ICLASS_READ;
                    }
                }
                else{
                    error = cErrorCode;
                }
            }
            else{
                error += ERR_TANGO2E_ICLASS_READ;
            }
            // Encoder error 113 (ERR_TANGO2E_UNKNOWN_ERROR) after a logon or read is reported to
            // the caller as a sector key problem.
            if( error == ERR_TANGO2E_UNKNOWN_ERROR){
                error = ERR_TANGO2E_INVALID_SECTOR_KEYS;
            }
            if( error != 0){
                CloseStatus();
            }
            return error;
        }

        /// <summary>
        /// Write a card block
        /// </summary>
        /// <returns>0 if successful, error code otherwise</returns>
        public override int WriteBlock(
            int sector, int block, 
            byte[] writeKey, byte[] readKey, 
            byte[] data, int numBits, 
            bool smartFrame, bool smartPIN)
        {
            DisplayStatus( "WriteBlock.Text", sector);
            uint cardID=0;
            // Before any write, the sector trailer is checked and may be rewritten with readKey
            // and writeKey; a failure there ends the write before logon.
            int error = CheckTransportState( sector, readKey, writeKey);
            if( error != 0){
                CloseStatus();
                return error;
            }
            byte cErrorCode = 0;
            GetMifareCardID( _portNumber, _baudRate, ref cErrorCode, ref cardID);
           
            // Authenticates with writeKey using op code 0xbb, unlike the 0xaa passed on the read
            // path.
            error = LogonMifare( _portNumber, _baudRate, ref cErrorCode, writeKey, 0xbb, (byte) sector);
            if( error == 0){
                if( cErrorCode == 0){      
                    // Same sector * 4 + block addressing as ReadBlock; block 3 is the sector
                    // trailer that ProgramSectorKeys writes through this method.
                    byte secBlk = (byte) ( ( sector * 4) + block);
                    UpdateStatus();
                    if( smartPIN & ( block == 1)){
                        byte[] pin = new byte[17];
                        // (numBits + 7) / 8 rounds the bit count up to whole bytes, so 20 bits
                        // give 3.
                        error = EncodePIN( data, (numBits + 7)/8, ref pin);
                        if( error == 0){
                            error = WriteMifare( 
                                _portNumber, 
                                _baudRate, 
                                ref cErrorCode, 
                                pin, 
                                secBlk);
                        }
                        else{
                            // On the error path below this gets the 200 offset and ends as -104,
                            // ERR_TANGO2E_TOOLONG_SMARTPIN.
                            error = -304;
                        }
                    }
                    else if( smartFrame){
                        byte[] outData = new byte[17];
                        // numBits is cast to byte, so counts above 255 wrap before reaching
                        // deToSmartFrame.
                        error = deToSmartFrame( (byte) numBits, data, outData);
                        if( error == 0){
                            error = WriteMifare( 
                                _portNumber, 
                                _baudRate, 
                                ref cErrorCode, 
                                outData, 
                                secBlk);
                        }
                        else if( error == -1){
                            // Likewise -303 ends as -103, ERR_TANGO2E_TOOLONG_SMARTFRAME; any
                            // other nonzero result from deToSmartFrame keeps its value and also
                            // gets the offset.
                            error = -303;  
                        }
                    }
                    else{
                        error = WriteMifare( 
                            _portNumber, 
                            _baudRate, 
                            ref cErrorCode, 
                            data, 
                            secBlk);
                    }

                    // The one-second pause follows every write attempt, failed ones included,
                    // before the result is examined.
                    Thread.Sleep( 1000);
                    if( error == 0){
                        if( cErrorCode == 0){
                            error = TANGO2E_OK;
                        }
                        else{
                            error = cErrorCode;
                        }
                    }
                    else{
                        // Adds 200 to any nonzero native or framing result from the branches
                        // above, which is where -303 and -304 become -103 and -104.
                        error += ERR_TANGO2E_ICLASS_READ;
                    }
                }
                else{
                    error = cErrorCode;
                }
            }
            else{
                error += ERR_TANGO2E_ICLASS_READ;
            }
            if( error == ERR_TANGO2E_UNKNOWN_ERROR){
                error = ERR_TANGO2E_INVALID_SECTOR_KEYS;
            }
            if( error != 0){
                CloseStatus();
            }
            return error;
        }

        /// <summary>
        /// Program new read and write keys into the sector trailer of the specified sector
        /// </summary>
        /// <returns>0 if successful, error code otherwise</returns>
        public override int ProgramSectorKeys(
            int sector, byte[] readKey, byte[] writeKey, 
            byte[] newReadKey, byte[] newWriteKey)
        {
            // Builds a 16-byte sector trailer: new read key in bytes 0 to 5, the same four fixed
            // bytes SetAccessBits writes in 6 to 9, and new write key in 10 to 15. Either key
            // array shorter than six bytes throws IndexOutOfRangeException.
            byte[] data = new byte[17];
            data[0] = newReadKey[0];
            data[1] = newReadKey[1];
            data[2] = newReadKey[2];
            data[3] = newReadKey[3];
            data[4] = newReadKey[4];
            data[5] = newReadKey[5];
            data[ 6] = 0x78;
            data[ 7] = 0x77;
            data[ 8] = 0x88;
            data[ 9] = 0xc1;
            data[10] = newWriteKey[0];
            data[11] = newWriteKey[1];
            data[12] = newWriteKey[2];
            data[13] = newWriteKey[3];
            data[14] = newWriteKey[4];
            data[15] = newWriteKey[5];
            // Goes through WriteBlock with the current keys, so CheckTransportState runs first and
            // the logon uses the current writeKey; numBits 0 with both framing flags off selects
            // the plain write of the whole buffer.
            int error = WriteBlock( sector, 3, writeKey, readKey, 
                data, 0, false, false);
            return error;
        }

        /// <summary>
        /// Read the AID's from the MAD area (sector 0/blocks 1 and 2)
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override int ReadAIDSfromMAD( byte[] readKey, byte[] data)
        {
            byte[] MAD1 = new byte[17];
            byte[] MAD2 = new byte[17];
            int numNibbles = 0;
            // Both blocks of sector 0 are read with the same readKey; the second read is attempted
            // only if the first succeeded.
            int error = ReadBlock( 0, 1, readKey, 0, ref MAD1, ref numNibbles, false, false);
            if( error == 0){
                error = ReadBlock( 0, 2, readKey, 0, ref MAD2, ref numNibbles, false, false);
                if( error == 0){
                    // data must hold at least 32 bytes: block 1 fills 0 to 15 and block 2 fills 16
                    // to 31. On any read error data is left untouched.
                    for( int i =0; i < 16; ++i){
                        data[i] = MAD1[i];
                    }         
                    for( int i=0; i < 16; ++i){
                        data[i+16] = MAD2[i];
                    }           
                }
            }
            return error;
        }

        /// <summary>
        /// Program specified AID and CRC to MAD area (sector 0/blocks 1 and 2)
        /// </summary>
        /// <param name="AID"></param>
        /// <param name="sector"></param>
        public override int ProgramAIDToMAD( 
            byte[] AID, int sector, 
            byte[] readKey, byte[] writeKey)
        {
            byte[] MAD1 = new byte[17];
            byte[] MAD2 = new byte[17];
            int numNibbles = 0;
            // Both MAD blocks are read first so that every entry not being changed, and the CRC
            // input, come from the card.
            int error = ReadBlock( 0, 1, readKey, 0, ref MAD1, ref numNibbles, false, false);
            if( error == 0){
                error = ReadBlock( 0, 2, readKey, 0, ref MAD2, ref numNibbles, false, false);
                if( error == 0){
                    // Each sector has a two-byte entry: sectors 1 to 7 sit in block 1 at sector *
                    // 2 (sector 3 uses bytes 6 and 7), sectors 8 to 15 in block 2 at (sector - 8)
                    // * 2 (sector 10 uses bytes 4 and 5). A sector of 0 or below reaches the
                    // second branch with a negative index and throws IndexOutOfRangeException.
                    if( sector > 0 & sector < 8){
                        MAD1[ sector * 2] = AID[0];
                        MAD1[(sector * 2) + 1] = AID[1];
                    }
                    else if( sector < 16){
                        MAD2[ (sector - 8) * 2] = AID[0];
                        MAD2[((sector - 8) * 2) + 1] = AID[1];
                    }
                    else{
                        // Returns without writing anything and without closing the status display.
                        return ERR_TANGO2E_INVALID_SECTOR;
                    }
                    // For this one AID value, the first call after OpenDevice also records the
                    // sector number in MAD1[1]; _infoPgmed keeps later calls from overwriting it.
                    if( AID[0] == 0x51 && AID[1] == 0x20 && !_infoPgmed)
                    {
                        MAD1[1] = (byte)sector;
                        _infoPgmed = true;
                    }
                    // Byte 0 is zeroed so ComputeCRC receives the buffers with that position
                    // cleared rather than holding the old value read from the card; the result
                    // then replaces it.
                    MAD1[0] = 0x00;
                    MAD1[0] = ComputeCRC( MAD1, MAD2);
                    // Block 1 is always rewritten because it carries the CRC byte; block 2 is
                    // written only when the entry itself went there, for sectors 8 and above.
                    error = WriteBlock( 0, 1, writeKey, readKey, MAD1, 0, false, false);
                    if( error == 0 & sector > 7){
                        error = WriteBlock( 0, 2, writeKey, readKey, MAD2, 0, false, false);
                    }
                }
            }
            return error;
        }

        /// <summary>
        /// Read all files in the specified application
        /// </summary>
        /// <returns></returns>
        public override string ReadFile(
            PCSCUtils SCReader, 
            byte[] AID, int fileNo, 
            byte[] cardMasterKey, 
            byte[] applicationMasterKey, 
            byte[] applicationROKey, byte[] applicationROKeyNo, 
            ref byte[] data)
        {
            // Returns an empty string without using the reader or touching data.
            return "";
        }

        /// <summary>
        /// write a file - can include card master key settings, application master key settings, application read-only key settings, card ocp settings and application ocp settings
        /// </summary>
        public override string WriteFile(
            PCSCUtils SCReader, 
            byte[] AID, int fileNo, 
            byte[] currentCMK, 
            byte[] currentAPPMK, 
            byte[] currentAPPVK, 
            byte[] currentOCPSK, 
            byte[] currentAPPVKNo, 
            byte[] newCMK, 
            byte[] newAPPMK, 
            byte[] newAPPVK, 
            byte[] newOCPSK, 
            byte[] newAPPVKNo,
            ref byte[] data,
            bool formatCard, int formatLength = 0)
        {
            // Returns an empty string without using the reader or touching data.
            return "";
        }

        /// <summary>
        /// This routine is called by the .Net print engine to
        /// send the bitmap to the printer.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void PrintPage(
            object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // get the printer HDC from the .Net Graphics object
            // and store it in our printer context
            int hDC = (int)e.Graphics.GetHdc();

            uint dwFlags = 0;               // Always EMW_NORMAL
            uint dwMode =  2;               // Print and feed card to encode position(ECP)
            Int16 iParam = 0;               // Always 0;

            // The session handle lands in _session for CloseDevice. Enable and feed failures get
            // the 200 offset whatever their sign, while a wait failure is offset only when
            // positive.
            _printError = EnableStatusReporting( hDC, ref _session, dwFlags);
            if( _printError == 0){
                _printError = FeedCardA( _session, dwMode, iParam, _jobName);
                if( _printError == 0){
                    _printError = WaitForPrinter( _session);
                    // The ten-second pause runs after WaitForPrinter whatever it returned.
                    System.Threading.Thread.Sleep( 10000);
                    if( _printError != 0){
                        if( _printError > 0){
                            _printError += ERR_TANGO2E_ICLASS_READ;
                        }
                    }
                    // return the printer HDC back to the Graphics object
                    e.Graphics.ReleaseHdc( (IntPtr)hDC);
                }
                else{
                    _printError += ERR_TANGO2E_ICLASS_READ;
                }
            }
            else{
                _printError += ERR_TANGO2E_ICLASS_READ;
            }
            // Set even after a failed feed, so later reads and writes do not retry the feed until
            // CloseDevice clears the flag.
            _inEncodePosition = true;
            // Cancelling stops any content from being drawn; since SetCardPosition sets _wedgeOnly
            // before printing, a feed started there never prints on the card.
            if( ( _printError != 0) | _wedgeOnly){
                e.Cancel = true; 
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// returns the error message for the specified error code
        /// </summary>
        /// <param name="errNum"></param>
        /// <returns></returns>
        public override string GetErrorString(int errNum)
        {
            string errString="";
            // Several codes share one message: ERR_TANGO2E_NO_CARD and
            // ERR_TANGO2E_FAIL_SELECT_CARD both use NoCardError.Text, and ERR_TANGO2E_FAIL_LOGIN
            // shares the sector-key text with ERR_TANGO2E_INVALID_SECTOR_KEYS.
            switch( errNum){ 
                case ERR_TANGO2E_INVALID_SECTOR:
			        errString = Resources.GetString( "InvalidSecBlockError.Text");
                    break;

                case ERR_TANGO2E_INVALID_SECTOR_KEYS:
			        errString = Resources.GetString( "InvalidSectorKeysError.Text");
                    break;

                case ERR_TANGO2E_NO_SMARTFRAME:
			        errString = Resources.GetString( "NoSmartFrameError.Text");
                    break;

                case ERR_TANGO2E_TOOLONG_SMARTFRAME:
			        errString = Resources.GetString( "SmartFrameDataToLong.Text");
                    break;

                case ERR_TANGO2E_TOOLONG_SMARTPIN:
			        errString = Resources.GetString( "SmartPinToLong.Text");
                    break;

                case ERR_TANGO2E_INVALID_SMARTPIN:
			        errString = Resources.GetString( "SmartPinInvalid.Text");
                    break;

                case ERR_TANGO2E_INVALID_BAUD:
                    errString = Resources.GetString( "InvalidBaudError.Text");
                    break;
                          
                case ERR_TANGO2E_FAIL_WRITE_EEPROM:
                    errString = Resources.GetString( "EEPROMError.Text");
                    break;

                case ERR_TANGO2E_INVALID_COMMAND:
                    errString = Resources.GetString( "UnknownCommandError.Text");
                    break;

                case ERR_TANGO2E_FAIL_COMMUNICATE_READER:
                    errString = Resources.GetString( "TransmissionError.Text");
                    break;

                case ERR_TANGO2E_INVALID_WIEGAND_FORMAT:
                    errString = Resources.GetString( "WiegandFormatError.Text");
                    break;

                case ERR_TANGO2E_WIEGAND_PARITY_ERROR:
                    errString = Resources.GetString( "WiegandParityError.Text");
                    break;

                case ERR_TANGO2E_NO_WIEGAND_DATA:
                    errString = Resources.GetString( "NoWiegandError.Text");
                    break;

                case ERR_TANGO2E_NO_CARD:
                    errString = Resources.GetString( "NoCardError.Text");
                    break;

                case ERR_TANGO2E_FAIL_RESET_MIFARE:
                    errString = Resources.GetString( "ResetError.Text");
                    break;

                case ERR_TANGO2E_FAIL_SELECT_CARD:
                    errString = Resources.GetString( "NoCardError.Text");
                    break;

                case ERR_TANGO2E_FAIL_LOGIN:
                    errString = Resources.GetString( "InvalidSectorKeysError.Text");
                    break;

                case ERR_TANGO2E_FAIL_READ:
                    errString = Resources.GetString( "TransmissionError.Text");
                    break;

                case ERR_TANGO2E_FAIL_WRITE:
                    errString = Resources.GetString( "TransmissionError.Text");
                    break;

                case ERR_TANGO2E_FAIL_READ_AFTER_WRITE:
                    errString = Resources.GetString( "TransmissionError.Text");
                    break;

                case ERR_TANGO2E_FAIL_INCREMENT:
                    errString = Resources.GetString( "IncrementError.Text");
                    break;

                case ERR_TANGO2E_FAIL_READ_AFTER_INCREMENT:
                    errString = Resources.GetString( "ReadIncrementError.Text");
                    break;

                case ERR_TANGO2E_FAIL_DECREMENT:
                    errString = Resources.GetString( "DecrementError.Text");
                    break;

                case ERR_TANGO2E_FAIL_READ_AFTER_DECREMENT:
                    errString = Resources.GetString( "ReadDecrementError.Text");
                    break;

                case ERR_TANGO2E_FAIL_DECREMENT_EMPTY:
                    errString = Resources.GetString( "DecrementEmptyError.Text");
                    break;

                case ERR_TANGO2E_NO_VALUE_BLOCK:
                    errString = Resources.GetString( "ValueBlockError.Text");
                    break;

                case ERR_TANGO2E_UNKNOWN_COMMAND:
                    errString = Resources.GetString( "UnknownCommandError.Text");
                    break;

                case ERR_TANGO2E_FAIL_AUTHENTICATE:
                    errString = Resources.GetString( "FailAuthenticationError.Text");
                    break;

                case ERR_TANGO2E_AUTHENTICATION_KEY:
                    errString = Resources.GetString( "AuthenticationError.Text");
                    break;

                case ERR_TANGO2E_CRC:
                    errString = Resources.GetString( "BadCRCError.Text");
                    break;

                case ERR_TANGO2E_MIFARE_READ:
                    errString = Resources.GetString( "TransmissionError.Text");
                    break;

                case ERR_TANGO2E_ICLASS_READ:
                    errString = Resources.GetString( "TransmissionError.Text");
                    break;

                case ERR_TANGO2E_ICLASS_WRITE:
                    errString = Resources.GetString( "TransmissionError.Text");
                    break;

                case ERR_TANGO2E_ACK_NOT_RECEIVED:
                    errString = Resources.GetString( "NoAckError.Text");
                    break;

                case ERR_TANGO2E_ICLASS_TIMEOUT:
                    errString = Resources.GetString( "IClassTimeoutError.Text");
                    break;

                case ERR_TANGO2E_NO_ICLASS_READER:
                    errString = Resources.GetString( "NoIClassError.Text");
                    break;

                case ERR_TANGO2E_ICLASS_READER_PRESENT:
                    errString = Resources.GetString( "IClassPresentError.Text");
                    break;

                case ERR_TANGO2E_FAIL_INITIALIZE_COM:
                    errString = Resources.GetString( "OpenPortError.Text");
                    break;

                case ERR_TANGO2E_COM_NOT_INITIALIZED:
                    errString = Resources.GetString( "OpenPortError.Text");
                    break;

                case ERR_TANGO2E_FAIL_PURGE_COM:
                    errString = Resources.GetString( "PurgeFailError.Text");
                    break;

                case ERR_TANGO2E_FAIL_SEND_COMMAND:
                    errString = Resources.GetString( "SendCommandError.Text");
                    break;

                case ERR_TANGO2E_FAIL_RECEIVE_DATA:
                    errString = Resources.GetString( "ReceiveDataError.Text");
                    break;

                case ERR_TANGO2E_INVALID_REPLY:
                    errString = Resources.GetString( "ReplyError.Text");
                    break;

                case ERR_TANGO2E_RECEIVED_WRONG_FOOTER:
                    errString = Resources.GetString( "WrongFooterError.Text");
                    break;

                case ERR_TANGO2E_RECEIVED_WRONG_HEADER:
                    errString = Resources.GetString( "WrongHeaderError.Text");
                    break;

                case ERR_TANGO2E_CRC_MISMATCH:
                    errString = Resources.GetString( "BadCRCError.Text");
                    break;

                case ERR_TANGO2E_NO_DATA_RETURN:
                    errString = Resources.GetString( "NoDataReturnError.Text");
                    break;

                case ERR_TANGO2E_INVALID_PARAMETER:
                    errString = Resources.GetString( "InvalidParamError.Text");
                    break;

                case ERR_TANGO2E_INVALID_COM_PORT:
                    errString = Resources.GetString( "UnknownPortError.Text");
                    break;

                case ERR_TANGO2E_INVALID_BAUD_RATE:
                    errString = Resources.GetString( "InvalidBaudError.Text");
                    break;

                case ERR_TANGO2E_INVALID_PARITY:
                    errString = Resources.GetString( "BadParityError.Text");
                    break;

                case ERR_TANGO2E_INVALID_DATA_BIT:
                    errString = Resources.GetString( "BadDataBitError.Text");
                    break;
                        
                case ERR_TANGO2E_INVALID_STOP_BIT:
                    errString = Resources.GetString( "BadStopBitError.Text");
                    break;

                // Codes without a case append their number to the generic text; a native status of
                // 50 offset to 250 yields the unknown-error text followed by "250".
                default:
                    errString = Resources.GetString( "UnknownError.Text");
                    errString += errNum.ToString();
                    break;
            }

            return errString;
        }

        #region Private Methods

        private int CheckTransportState( int sector, byte[] readKey, byte[] writeKey)
        {
            byte cErrorCode = 0;
            uint cardID = 0;
            // The status and error byte of this ID query are discarded, as in ReadBlock.
            GetMifareCardID( _portNumber, _baudRate, ref cErrorCode, ref cardID);

                // Logs on with readKey and the 0xaa op code to read the trailer, not with
                // writeKey.
                int error = LogonMifare( 
                    _portNumber, 
                    _baudRate, 
                    ref cErrorCode, 
                    readKey, 
                    0xaa, // op code for authenticate to Key A
                    (byte)sector);        
                if( error == 0){
                    if( cErrorCode == 0){
                        // The trailer is block 3 of the sector, so sector 2 gives block 11.
                        byte secBlk = (byte) ( ( sector * 4) + 3);
                        byte[] data = new byte[32];
                        byte[] sectorTrailer = new byte[17];

                        error = ReadMifare( 
                            _portNumber, 
                            _baudRate, 
                            ref cErrorCode, 
                            data, 
                            secBlk);        
                        // A nonzero native status from the logon or the trailer read is returned
                        // as the raw native value, without the 200 offset used elsewhere.
                        if( error == 0){
                            if( cErrorCode == 0){
                                ByteToHex( data, ref sectorTrailer);
                                // Trailer bytes 6 to 8 are compared against one fixed pattern;
                                // only on a match is the trailer rewritten, and any other pattern
                                // is left as found and reported as TANGO2E_OK.
                                if( ( sectorTrailer[6] == 0xff) & 
                                    ( sectorTrailer[7] == 0x07) & 
                                    ( sectorTrailer[8] == 0x80)){
                                        // set the AC's to use B keys for current sector      
                                    error = SetAccessBits( sector, readKey, writeKey);
                                }
                                else error = TANGO2E_OK;
                            }
                            else{
                                error = cErrorCode;
                            }
                        }
                    }
                    else{
                        error = cErrorCode;
                    }
                }
            if( error == ERR_TANGO2E_UNKNOWN_ERROR){
                error = ERR_TANGO2E_INVALID_SECTOR_KEYS;
            }
            return error;
        }

        private int SetAccessBits( 
            int sector, 
            byte[] readKey, byte[] writeKey)
        {
            uint cardID = 0;
            byte sectorTrailerBlock = (byte)( ( sector * 4) + 3);
            // Same trailer layout as ProgramSectorKeys, but filled with the readKey and writeKey
            // passed in rather than new keys.
            byte[] data = new byte[17];

            // Set the its AC's to use key B
            data[ 0] = readKey[0];
            data[ 1] = readKey[1];
            data[ 2] = readKey[2];
            data[ 3] = readKey[3];
            data[ 4] = readKey[4];
            data[ 5] = readKey[5];
            data[ 6] = 0x78;
            data[ 7] = 0x77;
            data[ 8] = 0x88;
            data[ 9] = 0xc1;
            data[10] = writeKey[0];
            data[11] = writeKey[1];
            data[12] = writeKey[2];
            data[13] = writeKey[3];
            data[14] = writeKey[4];
            data[15] = writeKey[5];
            byte cErrorCode = 0;
            GetMifareCardID( _portNumber, _baudRate, ref cErrorCode, ref cardID);

            // Authenticates with writeKey while using the 0xaa op code that the read path pairs
            // with readKey.
            int error = LogonMifare( _portNumber, _baudRate, 
                ref cErrorCode, writeKey, 0xaa, (byte)sector);
            if( error == 0){
                if( cErrorCode == 0){
                        error = WriteMifare( _portNumber, _baudRate, 
                            ref cErrorCode, data, sectorTrailerBlock);

                        // Half-second pause after the write, whether or not it succeeded.
                        Thread.Sleep( 500);
                    // A nonzero native write status is returned as it is; only a failed logon
                    // status gets the 200 offset.
                    if( error == 0){
                        if( cErrorCode != 0){
                            error = cErrorCode;
                        }
                    }
                }
                else{
                    error = cErrorCode;
                }
            }
            else{
                error += ERR_TANGO2E_ICLASS_READ;
            }
            return( error);
        }

        /// <summary>
        /// Feed the card in to the encode position of the printer
        /// </summary>
        /// <returns>0 if successful (the card is within the printers RF module
        /// </returns>
        private int SetCardPosition()
        {
            // Keeps a second card from being fed while one is already at the encoder.
            if( _inEncodePosition){
                return TANGO2E_OK;
            }
            System.Drawing.Printing.PrintDocument pd = 
                new System.Drawing.Printing.PrintDocument();
            // Duplex is assigned twice; Duplex.Vertical, set further down, is the value in effect
            // when Print runs.
            pd.PrinterSettings.Duplex = Duplex.Simplex;
            pd.PrinterSettings.MaximumPage = 1;
            pd.PrinterSettings.FromPage = 1;
            pd.PrinterSettings.ToPage = 1;
            // The print job goes to the printer named by _deviceName, as set by OpenDevice.
            pd.PrinterSettings.PrinterName = _deviceName;
            pd.DocumentName = _jobName;
            pd.DefaultPageSettings.Landscape=false;
            // flip it to print on the back
            pd.PrinterSettings.Duplex = Duplex.Vertical;
            // attach the print event to for the PrintDocument
            pd.PrintPage += new PrintPageEventHandler(this.PrintPage);
            // A fresh PrintDocument is built for every feed, so the PrintPage handler is attached
            // exactly once per document.
            _printError = 0;
            // wedge only interface does not print to the device so it accesses _printError before the
            // Pintpage function is called.  SO, Reset the _printError variable so it will not cause a false error
            _wedgeOnly = true;
            // PrintDocument.Print runs the PrintPage handler before it returns, so _printError
            // holds the result PrintPage stored when it is returned below.
            pd.Print();
            // Marked as positioned even when _printError is nonzero.
            _inEncodePosition = true;

            return _printError;
        }

        #endregion
    }
}
