/*
 * Drives a card printer with an attached iClass encoder: printer calls through MAGAPI.dll feed the
 * card into the encoding station, and encoder calls through encoderdrv.dll send short command
 * frames on a serial port and check status bytes in the reply. OpenDevice makes no device call
 * itself; it only records the printer name, port number and baud rate that later driver calls use.
 * A card read goes from SetCardPosition, which prints a one-page PrintDocument whose PrintPage
 * handler opens a status session and feeds the card, to SelectCard or GetIClassAppNo on the
 * encoder. Shared fields carry the session handle, encode-position flag and last print error
 * between these steps, and CloseDevice ejects the card, ends the session and closes the port.
 * GetErrorString turns the returned codes into resource text.
 */
using System;
using System.Text;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IniFileLib;
using System.Drawing;

namespace SmartCardLib
{
    /// <summary>
    /// SmartCard implementation that positions the card with the printer driver and reads it
    /// through encoder commands; most write and key operations are stubs that return TANGO2E_OK.
    /// </summary>
    public class Tango2EIClassDevice : SmartCard
    {
        // Error Codes used by card readers
        public const int TANGO2E_OK = 0;
        /// <summary>
        /// Codes in the 392 to 416 range are compared directly in GetErrorString; non-zero driver
        /// return values elsewhere in the class are mostly shifted up by ERR_TANGO2E_ICLASS_READ
        /// (200), so a driver return of 5 is reported as 205.
        /// </summary>
        public const int ERR_TANGO2E_FAIL_INITIALIZE_COM = 392;          // COM3 failed to initialize. 1. The comport is used by other application. 2. This is wrong a driver. 3. There is no comport.
        public const int ERR_TANGO2E_COM_NOT_INITIALIZED = 393;          // COM3 has not been initialized.
        public const int ERR_TANGO2E_FAIL_PURGE_COM = 394;               // Comport purge failed.
        public const int ERR_TANGO2E_FAIL_SEND_COMMAND = 395;            // Transmission has failed.
        public const int ERR_TANGO2E_FAIL_RECEIVE_DATA = 396;            // The program has failed to receive reply due to RX TIME OUT, perhaps driver or power?
        public const int ERR_TANGO2E_INVALID_REPLY = 397;                // No reply from the unit at default timeoutvalue.perhaps wrong type of driver or power.
        public const int ERR_TANGO2E_RECEIVED_WRONG_FOOTER = 398;        // There was no footer received, perhaps wrong type of driver or power.
        public const int ERR_TANGO2E_RECEIVED_WRONG_HEADER = 399;        // The unit returned an answer by was not the same as we sent.
        public const int ERR_TANGO2E_CRC_MISMATCH = 402;                 // CRC doesn't match.
        public const int ERR_TANGO2E_NO_DATA_RETURN = 403;               // The unit did not answer to the question.
        public const int ERR_TANGO2E_INVALID_PARAMETER = 411;            // COM port number must not be less than 1.
        public const int ERR_TANGO2E_INVALID_COM_PORT = 412;             // The plug and play driver of unit is not correctly installed. perhaps wrong type of driver or power.
        public const int ERR_TANGO2E_INVALID_BAUD_RATE = 413;            // Baudrate is out of range. (4800~38400)
        public const int ERR_TANGO2E_INVALID_PARITY = 414;               // Parity bit is out of range.
        public const int ERR_TANGO2E_INVALID_DATA_BIT = 415;             // Data bit is out of range.
        public const int ERR_TANGO2E_INVALID_STOP_BIT = 416;             // Stop bit is out of range.

        // EEPROM + miscellaneous Errors
        public const int ERR_TANGO2E_INVALID_BAUD = 1;           // Wrong Baud Rate command sent
        /// <summary>
        /// Codes 1 to 7 share their numeric range with encoder status values, because a non-zero
        /// commError byte from the encoder is returned as is.
        /// </summary>
        public const int ERR_TANGO2E_FAIL_WRITE_EEPROM = 2;      // Failed to write to the Encoder's EEPROM
        public const int ERR_TANGO2E_INVALID_COMMAND = 3;        // Unknown command sent to Encoder
        public const int ERR_TANGO2E_FAIL_COMMUNICATE_READER = 4;        // Communication failure with MIFARE reader
        public const int ERR_TANGO2E_INVALID_WIEGAND_FORMAT = 5;         // Bit count or settings of the Wiegand header and data placement are not in the valid range
        public const int ERR_TANGO2E_WIEGAND_PARITY_ERROR = 6;   // Wiegand parity bits do not verify correctly
        public const int ERR_TANGO2E_NO_WIEGAND_DATA = 7;        // No wiegand data has been received

        // Mifare Card Errors
        public const int ERR_TANGO2E_NO_CARD = 100;              // No card detected (or invalid sector number)
        public const int ERR_TANGO2E_FAIL_RESET_MIFARE = 101;            // Failed to reset the MIFARE reader
        public const int ERR_TANGO2E_FAIL_SELECT_CARD = 102;             // No contactless card has been detected
        public const int ERR_TANGO2E_FAIL_LOGIN = 103;           // Bad password (user probably needs new password)
        public const int ERR_TANGO2E_FAIL_READ = 104;            // Unable to read from card (invalid area, bad password, etc.)
        public const int ERR_TANGO2E_FAIL_WRITE = 105;           // Unable to write to card
        public const int ERR_TANGO2E_FAIL_READ_AFTER_WRITE = 106;        // Read failure after a card write
        public const int ERR_TANGO2E_FAIL_INCREMENT = 107;               // Unable to increment specified Value Block
        public const int ERR_TANGO2E_FAIL_READ_AFTER_INCREMENT = 108;    // Read failure after incrementing a Value Block
        public const int ERR_TANGO2E_FAIL_DECREMENT = 109;               // Unable to decrement specified Value Block
        public const int ERR_TANGO2E_FAIL_READ_AFTER_DECREMENT = 110;    // Read failure after decrementing a Value Block
        public const int ERR_TANGO2E_FAIL_DECREMENT_EMPTY = 111;         // Value Block contains 0 and thus cannot be decremented any further
        public const int ERR_TANGO2E_NO_VALUE_BLOCK = 112;                       // Specified block is not formatted as a Value Block
        public const int ERR_TANGO2E_UNKNOWN_ERROR = 113;                // An unknown failure has occurred
        public const int ERR_TANGO2E_UNKNOWN_COMMAND = 114;              // Invalid MIFARE command sent
        public const int ERR_TANGO2E_FAIL_AUTHENTICATE = 115;            // No response from the new authentication method
        public const int ERR_TANGO2E_AUTHENTICATION_KEY = 116;           // Bad password (used by the new authentication method)
        public const int ERR_TANGO2E_CRC = 117;                          // CRC failure with response
        public const int ERR_TANGO2E_MIFARE_READ = 118;                  // Read failure
        // ICLass Card Errors
        public const int ERR_TANGO2E_ICLASS_READ = 200;          // Read failure
        public const int ERR_TANGO2E_ICLASS_WRITE = 201;         // Write failure
        public const int ERR_TANGO2E_ACK_NOT_RECEIVED = 202;             // Acknowledgement not received in time
        public const int ERR_TANGO2E_ICLASS_TIMEOUT = 203;               // iClass reader did not respond
        public const int ERR_TANGO2E_NO_ICLASS_READER = 204;             // No iClass 13.56 MHz MIFARE reader has been detected
        public const int ERR_TANGO2E_ICLASS_READER_PRESENT = 205;        // Please present the 13.56 MHz (iClass) MIFARE card
        public const int ERR_TANGO2E_ICLASS_CARD_NOT_FOUND = 27266;      // Please present the 13.56 MHz (iClass) MIFARE card

        //SmartFrame card specific errors
        public const int ERR_TANGO2E_NO_SMARTFRAME = (-16);
        public const int ERR_TANGO2E_INVALID_SECTOR = (-500);
        public const int ERR_TANGO2E_INVALID_SECTOR_KEYS = (-501);

        #region DLL Functions
        /// <summary>
        /// Printer-side calls. EnableStatusReporting fills the session handle that every other
        /// MAGAPI call in this class takes, so it must run (in PrintPage) before eject, wait or
        /// disable.
        /// </summary>
        [DllImport("MAGAPI.dll")]
        public static extern int EnableStatusReporting(int hDC, 
            ref uint phSession, uint dwFlags);
        
        [DllImport("MAGAPI.dll")]
        public static extern int DisableStatusReporting(uint hSession);

        /// <summary>
        /// FeedCardA is the one used, with mode 2 and the job name; FeedCardW is declared for the
        /// wide-string form only.
        /// </summary>
        [DllImport("MAGAPI.dll")]
        public static extern int FeedCardA(uint hSession, uint dwMode, 
            short iParam, [MarshalAs(UnmanagedType.LPStr)] string lpszJobName);

        [DllImport("MAGAPI.dll")]        
       public static extern int FeedCardW(uint hSession, uint dwMode, 
            short iParam, [MarshalAs(UnmanagedType.LPWStr)] string lpszJobName);        
        
        /// <summary>
        /// EjectCardA is used by CloseDevice with the same job name given to the feed.
        /// </summary>
        [DllImport("MAGAPI.dll")]
        public static extern int EjectCardA(uint hSession, 
            [MarshalAs(UnmanagedType.LPStr)] string lpszJobName);
        [DllImport("MAGAPI.dll")]
        public static extern int EjectCardW(uint hSession, 
            [MarshalAs(UnmanagedType.LPWStr)] string lpszJobName);
        
        /// <summary>
        /// Blocks on the session until the printer reports it is idle; a positive return is treated
        /// as an error and offset by 200.
        /// </summary>
        [DllImport("MAGAPI.dll")]
	    public static extern int WaitForPrinter(uint hSession);
        
        /// <summary>
        /// Sends a command frame from the command array and writes the reply into the data array,
        /// with its length in dataLength and a communication status in errCode. Callers pass
        /// 50-byte arrays for both.
        /// </summary>
        [DllImport("encoderdrv.dll")]
        public static extern short SendIClassCommand(Int16 nPort, Int32 BaudRate, ref byte errCode,
              [MarshalAs(UnmanagedType.LPArray)] byte[] command, ref byte dataLength,
              [MarshalAs(UnmanagedType.LPArray)] byte[] data);

        /// <summary>
        /// Reads the application block into data; ReadBlock expects an 18-byte reply here.
        /// </summary>
        [DllImport("encoderdrv.dll")]
        public static extern short GetIClassAppNo(Int16 nPort, Int32 BaudRate, ref byte errCode,
            [MarshalAs(UnmanagedType.LPArray)] byte[] data, ref byte state, ref byte datalength);

        /// <summary>
        /// Called from CloseDevice with the port number parsed in OpenDevice.
        /// </summary>
        [DllImport("encoderdrv.dll")]
        public static extern short CloseCommPort(Int16 port);		//close the COM port
        #endregion

        /// <summary>
        /// Session handle filled by EnableStatusReporting in PrintPage; it stays 0 until a card has
        /// been fed, and CloseDevice passes whatever value it holds.
        /// </summary>
        private uint _session = 0;
        /// <summary>
        /// Parsed from the port string in OpenDevice; 0 when the number cannot be parsed.
        /// </summary>
        private Int16 _portNumber = 1;
        /// <summary>
        /// Parsed from the baud string in OpenDevice; falls back to 9600 when parsing fails.
        /// </summary>
        private Int32 _baudRate = 9600;

        /// <summary>
        /// True once a feed has been attempted, so SetCardPosition does not print again;
        /// CloseDevice clears it.
        /// </summary>
        private bool _inEncodePosition = false;
        /// <summary>
        /// Used as both the print job name for feed and eject and the PrintDocument name, so the
        /// driver sees one job.
        /// </summary>
        private string _jobName = "document";
        /// <summary>
        /// Result of the last PrintPage run; SetCardPosition resets it before printing and returns
        /// it afterwards.
        /// </summary>
        private int _printError = 0;
        /// <summary>
        /// When true, PrintPage cancels the print job after feeding, so the card only moves to the
        /// encoder; SetCardPosition sets it and OpenDevice and CloseDevice clear it.
        /// </summary>
        private bool _wedgeOnly = false;
        /// <summary>
        /// Set by OpenDevice and cleared by CloseDevice; CloseDevice only talks to the driver while
        /// it is true.
        /// </summary>
        private bool is_open = false;

        /// <summary>
        /// Both flags are already false by their initializers; setting them again here keeps a new
        /// device in the not-positioned, print-allowed state.
        /// </summary>
        public Tango2EIClassDevice(SmartCardInfo.DeviceTypes type)
            : base(type)
        {
            _inEncodePosition = false;
            _wedgeOnly = false;
        }

        /// <summary>
        /// Returns TANGO2E_OK in every case; bad port or baud text is replaced by defaults rather
        /// than reported.
        /// </summary>
        public override int OpenDevice(string deviceName, string port, string baud)
        {
            DisplayStatus("OpenDevice.Text");

            // An empty deviceName is replaced by a fixed printer name, which SetCardPosition then
            // uses as the target printer.
            _deviceName = deviceName;
            if (deviceName == "")
                _deviceName = "Magicard Rio/Tango 2e";

            // The port string is expected to begin with the localized COM prefix; the characters
            // after that prefix are taken as the port number.
            string cmd = Resources.GetString("COM.Text");
            int cmdLength = cmd.Length;
            string s = port.Substring(cmdLength, port.Length - cmdLength);
            try
            {
                // Text after the prefix that is not a valid Int16 leaves port 0, which is then
                // passed to the encoder driver unchanged.
                _portNumber = System.Convert.ToInt16(s);
            }
            catch (System.Exception)
            {
                _portNumber = 0;
            }

            try
            {
                _baudRate = System.Convert.ToInt32(baud);
            }
            catch (System.Exception)
            {
                _baudRate = 9600;
            }

            _wedgeOnly = false;
            // Marks the device open without touching hardware, so CloseDevice will later run the
            // eject, disable and port close steps.
            is_open = true;

            return TANGO2E_OK;
        }

        /// <summary>
        /// Runs eject, optional wait and DisableStatusReporting in that order, then closes the COM
        /// port; the card must be ejected before the session that fed it is disabled.
        /// </summary>
        public override int CloseDevice(bool ejectFlag, bool waitFlag)
        {
            // Cleared first so the next read feeds a card again even if this device is not open.
            _inEncodePosition = false;
            int retVal = TANGO2E_OK;
            if (is_open == true)
            {
                if (ejectFlag == true)
                {
                    // EjectCardA uses the session opened in PrintPage; a positive failure is
                    // shifted by 200 and reported in a message box, while negative values are kept
                    // as returned.
                    retVal = EjectCardA(_session, _jobName);
                    if (retVal != 0)
                    {
                        if (retVal > 0)
                        {
                            retVal += ERR_TANGO2E_ICLASS_READ;
                            MessageBox.Show(Resources.GetString("EjectError.Text"),
                                Resources.GetString("CCureIdError.Text"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }

                if (waitFlag == true)
                {
                    // Waiting is done after the eject so the printer has finished moving the card;
                    // any non-zero result shows a message box, but only positive values are
                    // shifted by 200.
                    retVal = WaitForPrinter(_session);
                    if (retVal != 0)
                    {
                        if (retVal > 0)
                            retVal += ERR_TANGO2E_ICLASS_READ;
                        MessageBox.Show(Resources.GetString("WaitError.Text"),
                            Resources.GetString("CCureIdError.Text"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // retVal is reassigned here, so the code CloseDevice returns is the result of
                // DisableStatusReporting, with any non-zero value shifted by 200.
                retVal = DisableStatusReporting(_session);
                if (retVal != 0)
                    retVal += ERR_TANGO2E_ICLASS_READ;

                _wedgeOnly = false;
                // The port is closed after the session is disabled, so both printer and encoder
                // are released before is_open turns false.
                CloseCommPort(_portNumber);		//close COM port
                is_open = false;
            }

            // CloseStatus runs even when the device was not open.
            CloseStatus();

            return retVal;
        }

        /// <summary>
        /// Does nothing with the device and always reports success.
        /// </summary>
        public override int CloseDevice2Move(bool ejectFlag, bool waitFlag)
        {
            return TANGO2E_OK;
        }

        /// <summary>
        /// Opens the device, sends one encoder command, maps the reply to a code and closes again
        /// without ejecting or waiting.
        /// </summary>
        public override int TestConnection(string deviceName, string port, string baud)
        {
            int retVal = OpenDevice(deviceName, port, baud);
            if (retVal != TANGO2E_OK)
            {
                // Failure here closes before returning, so is_open does not stay set after a
                // failed test.
                CloseDevice(false, false);
                return retVal;
            }

            byte commError = 0;
            byte dataLength = 0;
            byte[] commandBuffer = new byte[50];
            byte[] dataBuffer = new byte[50];
            // Command frame 80 F2 00 00 01 with a 5-byte header and no data; the reply is checked
            // for 3 bytes.
            commandBuffer[0] = 0x80;
            commandBuffer[1] = 0xF2;
            commandBuffer[2] = 0x00;
            commandBuffer[3] = 0x00;
            commandBuffer[4] = 0x01;

            retVal = SendIClassCommand(_portNumber, _baudRate, ref commError, commandBuffer, ref dataLength, dataBuffer);
            if (retVal == 0)
            {
                if (commError == 0)
                {
                    // A 3-byte reply is accepted when bytes 1 and 2 are 90 00; other contents give
                    // ERR_TANGO2E_FAIL_AUTHENTICATE. Any other length returns the first two bytes
                    // as a number, so a reply 6A 82 gives 0x6A82, which is 27266.
                    if (dataLength == 3)
                    {
                        if ((dataBuffer[1] == 0x90) && (dataBuffer[2] == 0x00))
                            retVal = 0;
                        else
                            retVal = ERR_TANGO2E_FAIL_AUTHENTICATE;
                    }
                    else
                        retVal = dataBuffer[0] << 8 | dataBuffer[1];
                }
                else
                    retVal = commError;
            }
            else
                retVal += ERR_TANGO2E_ICLASS_READ;

            // Closing with both flags false skips eject and wait, but still calls
            // DisableStatusReporting and CloseCommPort because is_open was set.
            CloseDevice(false, false);

            return retVal;
        }

        /// <summary>
        /// Feeds the card, waits, then selects it and formats its serial number; the result string
        /// is set only on success and is left unchanged otherwise.
        /// </summary>
        public override int ReadCardSerialNumber(ref string cardSerialNumber)
        {
            DisplayStatus("ReadCardNum.Text");

            // SetCardPosition returns immediately if a card is already in position, so the feed
            // happens once per open.
            int retVal = SetCardPosition();
            // The two-second pause runs even when positioning failed, before the result is
            // checked.
            System.Threading.Thread.Sleep(2000);

            byte[] serNum = new byte[50];

            // read serial number from card
            if (retVal == TANGO2E_OK)
            {
                // SelectCard fills serNum with the reply, serial bytes first and then the status
                // bytes.
                retVal = SelectCard(ref serNum);
                if (retVal == TANGO2E_OK)
                    cardSerialNumber = string.Format("{0,2:x2}{1,2:x2}{2,2:x2}{3,2:x2}{4,2:x2}{5,2:x2}{6,2:x2}{7,2:x2}",
                        serNum[8], serNum[7], serNum[6], serNum[5], serNum[4], serNum[3], serNum[2], serNum[1]);
            }

            // On success the status display stays open; only failures close it here.
            if (retVal != TANGO2E_OK)
                CloseStatus();

            return retVal;
        }

        /// <summary>
        /// Reads the card's application data with GetIClassAppNo and extracts the low numFmtBits of
        /// the 18-byte reply into data, left-aligned. The block, key, smartFrame and smartPIN
        /// arguments take no part in the read. data must hold at least numFmtBits / 8 + 1 bytes.
        /// </summary>
        public override int ReadBlock(int sector, int block, byte[] readKey, int numFmtBits, ref byte[] data, ref int numNibbles, bool smartFrame, bool smartPIN)
        {
            // A negative sector returns ERR_TANGO2E_INVALID_SECTOR before the device is touched;
            // zero or any positive sector gets past this check.
            if (sector < 0)
                return ERR_TANGO2E_INVALID_SECTOR;

            DisplayStatus("ReadBlock.Text", sector);

            byte commError = 0;
            byte dataLength = 0;
            byte status = 0;
            byte[] buffer = new byte[50];
            // The reply is written into buffer, which is then reused in place as the output area
            // for the extracted bits.
            int retVal = GetIClassAppNo(_portNumber, _baudRate, ref commError, buffer, ref status, ref dataLength);
            if (retVal == TANGO2E_OK)
            {
                // UpdateStatus is called whenever the driver call returns 0, before the encoder
                // status byte is checked.
                UpdateStatus();
                if (commError == 0)
                {
                    // Any reply length other than 18 leaves data and numNibbles untouched and
                    // returns ERR_TANGO2E_ICLASS_READ.
                    if (dataLength == 18)
                    {

                        // numBytes counts whole bytes of the format and posBytes is where the
                        // format starts in the reply; numFmtBits above 143 would make posBytes
                        // negative.
                        int numBytes = numFmtBits / 8;
                        int posBytes = dataLength - (numBytes + 1);
                        if ((numFmtBits % 8) != 0)
                        {
                            // Worked case for 26 bits: numBytes = 3, posBytes = 14, posBits = 32 -
                            // 26 = 6, bitsLeft = 2, and mask = ~3 = 0xFC. Each output byte takes
                            // reply byte cnt + 14 shifted left by 6 plus the top two bits of the
                            // next reply byte, so reply bytes 14 to 17 fill buffer[0] to
                            // buffer[3].
                            int posBits = (numBytes + 1) * 8 - numFmtBits;
                            int bitsLeft = 8 - posBits;
                            byte mask = (byte)~((byte)(bitsLeft + 1));
                            for (int cnt = 0; cnt < numBytes; cnt++)
                            {
                                buffer[cnt] = (byte)(buffer[cnt + posBytes] << posBits);
                                buffer[cnt] |= (byte)((buffer[cnt + posBytes + 1] & mask) >> bitsLeft);
                            }
                            // The last partial byte keeps only the low bits of reply byte 17,
                            // moved to the top; for 26 bits that is buffer[3] = reply[17] << 6.
                            buffer[numBytes] = (byte)(buffer[posBytes + numBytes] << posBits);
                        }
                        else
                        {
                            // For a byte-aligned format such as 32 bits, numBytes = 4 and posBytes
                            // = 13. posBytes is advanced once before the copy, so reply bytes 14
                            // to 17 land in buffer[0] to buffer[3], and buffer[4] is cleared.
                            posBytes++;
                            for (int cnt = 0; cnt < numBytes; cnt++)
                            {
                                buffer[cnt] = (buffer[cnt + posBytes]);
                            }
                            buffer[numBytes] = 0;
                        }

                        // numNibbles counts only whole bytes, so 26 bits gives 6 nibbles although
                        // four bytes are copied into data.
                        numNibbles = numBytes * 2;
                        // One more byte than numBytes is copied, carrying either the partial tail
                        // byte or the cleared byte from the aligned branch.
                        for (int cnt = 0; cnt < (numBytes + 1); cnt++)
                            data[cnt] = buffer[cnt];
                    }
                    else
                        retVal = ERR_TANGO2E_ICLASS_READ;
                }
                else
                    retVal = commError;
            }
            else
                retVal += ERR_TANGO2E_ICLASS_READ;

            if (retVal != TANGO2E_OK)
                CloseStatus();

            return retVal;
        }


        /// <summary>
        /// No write is sent to the card; success is always returned.
        /// </summary>
        public override int WriteBlock(int sector, int block, byte[] writeKey, byte[] readKey, byte[] data, int numBits, bool smartFrame, bool smartPIN)
        {
            return TANGO2E_OK;
        }

        /// <summary>
        /// No key change is sent to the card; success is always returned.
        /// </summary>
        public override int ProgramSectorKeys(int sector, byte[] readKey, byte[] writeKey, byte[] newReadKey, byte[] newWriteKey)
        {
            return TANGO2E_OK;
        }

        /// <summary>
        /// The data array is left as passed and success is returned.
        /// </summary>
        public override int ReadAIDSfromMAD(byte[] readKey, byte[] data)
        {
            return TANGO2E_OK;
        }

        /// <summary>
        /// Nothing is written; success is returned.
        /// </summary>
        public override int ProgramAIDToMAD(byte[] AID, int sector, byte[] readKey, byte[] writeKey)
        {
            return TANGO2E_OK;
        }

        /// <summary>
        /// Returns an empty string and leaves data unchanged.
        /// </summary>
        public override string ReadFile(PCSCUtils SCReader, byte[] AID, int fileNo, byte[] cardMasterKey, byte[] applicationMasterKey, byte[] applicationROKey, byte[] applicationROKeyNo, ref byte[] data)
        {
            return "";
        }

        /// <summary>
        /// Returns an empty string and leaves data unchanged; formatCard and formatLength have no
        /// effect.
        /// </summary>
        public override string WriteFile(PCSCUtils SCReader, byte[] AID, int fileNo, byte[] currentCMK, byte[] currentAPPMK, byte[] currentAPPVK, byte[] currentOCPSK, byte[] currentAPPVKNo, byte[] newCMK, byte[] newAPPMK, byte[] newAPPVK, byte[] newOCPSK, byte[] newAPPVKNo, ref byte[] data, bool formatCard, int formatLength = 0)
        {
            return "";
        }

        /// <summary>
        /// Print handler used by SetCardPosition: opens a status session on the page's device
        /// context, feeds the card and waits, storing the outcome in _printError for
        /// SetCardPosition to return.
        /// </summary>
        public override void PrintPage(object sender, PrintPageEventArgs e)
        {
            int hDC = e.Graphics.GetHdc().ToInt32();

            uint flags = 0;
            uint printMode = 2;

            int iParam = 0;

            // The session handle written here is the one CloseDevice later uses for eject, wait
            // and disable.
            _printError = EnableStatusReporting(hDC, ref _session, flags);
            if (_printError == 0)
            {
                _printError = FeedCardA(_session, printMode, (short)iParam, _jobName);
                if (_printError == 0)
                {
                    _printError = WaitForPrinter(_session);
                    // The ten-second pause follows WaitForPrinter whatever it returned, before its
                    // result is checked.
                    System.Threading.Thread.Sleep(10000);
                    // Only a positive wait failure is shifted by 200; a negative value is kept as
                    // returned.
                    if (_printError != 0)
                    {
                        if (_printError > 0)
                            _printError += ERR_TANGO2E_ICLASS_READ;
                    }
                    e.Graphics.ReleaseHdc((IntPtr)hDC);
                }
                else
                    _printError += ERR_TANGO2E_ICLASS_READ;
            }
            else
                _printError += ERR_TANGO2E_ICLASS_READ;

            // Set even after a failure, so a later SetCardPosition call will not try to feed again
            // until CloseDevice clears it.
            _inEncodePosition = true;
            // Cancelling stops the job after the feed, so in wedge mode or after an error nothing
            // is printed and the card stays at the encoder.
            if ((_printError != 0) || (_wedgeOnly == true))
            {
                e.Cancel = true;
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Maps a code from this class to localized text; several codes share one resource, and any
        /// code not listed gives the unknown-error text with the number appended, so 999 gives that
        /// text followed by "999".
        /// </summary>
        public override string GetErrorString(int errNum)
        {
            string message = "";
            switch (errNum)
            {
                case ERR_TANGO2E_NO_CARD:
                    message = Resources.GetString("NoCardError.Text");
                    break;
                case ERR_TANGO2E_FAIL_RESET_MIFARE:
                    message = Resources.GetString("ResetError.Text");
                    break;
                case ERR_TANGO2E_FAIL_SELECT_CARD:
                    message = Resources.GetString("NoCardError.Text");
                    break;
                case ERR_TANGO2E_FAIL_LOGIN:
                    message = Resources.GetString("InvalidSectorKeysError.Text");
                    break;
                case ERR_TANGO2E_FAIL_READ:
                    message = Resources.GetString("TransmissionError.Text");
                    break;
                case ERR_TANGO2E_FAIL_WRITE:
                    message = Resources.GetString("TransmissionError.Text");
                    break;
                case ERR_TANGO2E_FAIL_READ_AFTER_WRITE:
                    message = Resources.GetString("TransmissionError.Text");
                    break;
                case ERR_TANGO2E_FAIL_INCREMENT:
                    message = Resources.GetString("IncrementError.Text");
                    break;
                case ERR_TANGO2E_FAIL_READ_AFTER_INCREMENT:
                    message = Resources.GetString("ReadIncrementError.Text");
                    break;
                case ERR_TANGO2E_FAIL_DECREMENT:
                    message = Resources.GetString("DecrementError.Text");
                    break;
                case ERR_TANGO2E_FAIL_READ_AFTER_DECREMENT:
                    message = Resources.GetString("ReadDecrementError.Text");
                    break;
                case ERR_TANGO2E_FAIL_DECREMENT_EMPTY:
                    message = Resources.GetString("DecrementEmptyError.Text");
                    break;
                case ERR_TANGO2E_NO_VALUE_BLOCK:
                    message = Resources.GetString("ValueBlockError.Text");
                    break;
                case ERR_TANGO2E_UNKNOWN_COMMAND:
                    message = Resources.GetString("UnknownCommandError.Text");
                    break;
                case ERR_TANGO2E_FAIL_AUTHENTICATE:
                    message = Resources.GetString("FailAuthenticationError.Text");
                    break;
                case ERR_TANGO2E_AUTHENTICATION_KEY:
                    message = Resources.GetString("AuthenticationError.Text");
                    break;
                case ERR_TANGO2E_CRC:
                    message = Resources.GetString("BadCRCError.Text");
                    break;
                case ERR_TANGO2E_MIFARE_READ:
                    message = Resources.GetString("TransmissionError.Text");
                    break;
                case ERR_TANGO2E_ICLASS_READ:
                    message = Resources.GetString("TransmissionError.Text");
                    break;
                case ERR_TANGO2E_ICLASS_WRITE:
                    message = Resources.GetString("TransmissionError.Text");
                    break;
                case ERR_TANGO2E_ACK_NOT_RECEIVED:
                    message = Resources.GetString("NoAckError.Text");
                    break;
                case ERR_TANGO2E_ICLASS_TIMEOUT:
                    message = Resources.GetString("IClassTimeoutError.Text");
                    break;
                case ERR_TANGO2E_NO_ICLASS_READER:
                    message = Resources.GetString("NoIClassError.Text");
                    break;
                case ERR_TANGO2E_ICLASS_READER_PRESENT:
                    message = Resources.GetString("IClassPresentError.Text");
                    break;
                case ERR_TANGO2E_FAIL_INITIALIZE_COM:
                    message = Resources.GetString("OpenPortError.Text");
                    break;
                case ERR_TANGO2E_COM_NOT_INITIALIZED:
                    message = Resources.GetString("OpenPortError.Text");
                    break;
                case ERR_TANGO2E_FAIL_PURGE_COM:
                    message = Resources.GetString("PurgeFailError.Text");
                    break;
                case ERR_TANGO2E_FAIL_SEND_COMMAND:
                    message = Resources.GetString("SendCommandError.Text");
                    break;
                case ERR_TANGO2E_FAIL_RECEIVE_DATA:
                    message = Resources.GetString("ReceiveDataError.Text");
                    break;
                case ERR_TANGO2E_INVALID_REPLY:
                    message = Resources.GetString("ReplyError.Text");
                    break;
                case ERR_TANGO2E_RECEIVED_WRONG_FOOTER:
                    message = Resources.GetString("WrongFooterError.Text");
                    break;
                case ERR_TANGO2E_RECEIVED_WRONG_HEADER:
                    message = Resources.GetString("WrongHeaderError.Text");
                    break;
                case ERR_TANGO2E_CRC_MISMATCH:
                    message = Resources.GetString("BadCRCError.Text");
                    break;
                case ERR_TANGO2E_NO_DATA_RETURN:
                    message = Resources.GetString("NoDataReturnError.Text");
                    break;
                case ERR_TANGO2E_INVALID_PARAMETER:
                    message = Resources.GetString("InvalidParamError.Text");
                    break;
                case ERR_TANGO2E_INVALID_COM_PORT:
                    message = Resources.GetString("UnknownPortError.Text");
                    break;
                case ERR_TANGO2E_INVALID_BAUD_RATE:
                    message = Resources.GetString("InvalidBaudError.Text");
                    break;
                case ERR_TANGO2E_INVALID_PARITY:
                    message = Resources.GetString("BadParityError.Text");
                    break;
                case ERR_TANGO2E_INVALID_DATA_BIT:
                    message = Resources.GetString("BadDataBitError.Text");
                    break;
                case ERR_TANGO2E_INVALID_STOP_BIT:
                    message = Resources.GetString("BadStopBitError.Text");
                    break;
                case ERR_TANGO2E_INVALID_BAUD:
                    message = Resources.GetString("InvalidBaudError.Text");
                    break;
                case ERR_TANGO2E_FAIL_WRITE_EEPROM:
                    message = Resources.GetString("EEPROMError.Text");
                    break;
                case ERR_TANGO2E_INVALID_COMMAND:
                    message = Resources.GetString("UnknownCommandError.Text");
                    break;
                case ERR_TANGO2E_FAIL_COMMUNICATE_READER:
                    message = Resources.GetString("TransmissionError.Text");
                    break;
                case ERR_TANGO2E_INVALID_WIEGAND_FORMAT:
                    message = Resources.GetString("WiegandFormatError.Text");
                    break;
                case ERR_TANGO2E_WIEGAND_PARITY_ERROR:
                    message = Resources.GetString("WiegandParityError.Text");
                    break;
                case ERR_TANGO2E_NO_WIEGAND_DATA:
                    message = Resources.GetString("NoWiegandError.Text");
                    break;
                case ERR_TANGO2E_ICLASS_CARD_NOT_FOUND:
                    message = Resources.GetString("NoIClassCardError.Text");
                    break;
                default:
                    // Negative codes are matched in this nested switch; anything else falls to the
                    // unknown-error text with the number appended.
                    switch (errNum)
                    {
                        case ERR_TANGO2E_INVALID_SECTOR:
                            message = Resources.GetString("InvalidSecBlockError.Text");
                            break;
                        case ERR_TANGO2E_INVALID_SECTOR_KEYS:
                            message = Resources.GetString("InvalidSectorKeysError.Text");
                            break;
                        case ERR_TANGO2E_NO_SMARTFRAME:
                            message = Resources.GetString("NoSmartFrameError.Text");
                            break;
                        default:
                            message = Resources.GetString("UnknownError.Text");
                            message += errNum.ToString();
                            break;
                    }
                    break;
            }
            return (message);
        }

        /// <summary>
        /// Sends command 80 52 00 with the key slot as the fourth byte and 08 as the length byte;
        /// success is a 2-byte 90 00 reply.
        /// </summary>
        private int SelectKey(byte location)
        {
            byte commError = 0;
            byte dataLength = 0;
            byte[] commandBuffer = new byte[50];
            byte[] dataBuffer = new byte[50];

            commandBuffer[0] = 0x80;
            commandBuffer[1] = 0x52;
            commandBuffer[2] = 0x00;
            commandBuffer[3] = location;
            commandBuffer[4] = 0x08;

            int retVal = SendIClassCommand(_portNumber, _baudRate, ref commError, commandBuffer, ref dataLength, dataBuffer);
            if (retVal == 0)
            {
                if (commError == 0)
                {
                    if (dataLength == 2)
                    {
                        // Any other 2-byte reply is returned as a 16-bit status, high byte first;
                        // 6A 82 gives 27266, which GetErrorString maps to the card-not-found text.
                        if ((dataBuffer[0] == 0x90) && (dataBuffer[1] == 0x00))
                            retVal = 0;
                        else
                            retVal = dataBuffer[0] << 8 | dataBuffer[1];
                    }
                    else
                        retVal = ERR_TANGO2E_FAIL_AUTHENTICATE;
                }
                else
                    retVal = commError;
            }
            else
                retVal += ERR_TANGO2E_ICLASS_READ;

            return retVal;
        }

        /// <summary>
        /// Sends command 80 A4 00 0A 09 and writes the reply straight into the caller's array; an
        /// 11-byte reply ending in 90 00 means the card was selected and bytes 1 to 8 hold its
        /// serial.
        /// </summary>
        private int SelectCard(ref byte[] data)
        {
            byte commError = 0;
            byte dataLength = 0;
            byte[] commandBuffer = new byte[50];

            commandBuffer[0] = 0x80;
            commandBuffer[1] = 0xA4;
            commandBuffer[2] = 0x00;
            commandBuffer[3] = 0x0A;
            commandBuffer[4] = 0x09;

            int retVal = SendIClassCommand(_portNumber, _baudRate, ref commError, commandBuffer, ref dataLength, data);
            if (retVal == 0)
            {
                if (commError == 0)
                {
                    // An 11-byte reply with other final bytes gives ERR_TANGO2E_FAIL_AUTHENTICATE;
                    // any other length returns the first two bytes as a status number.
                    if (dataLength == 11)
                    {
                        if ((data[9] == 0x90) && (data[10] == 0x00))
                            retVal = 0;
                        else
                            retVal = ERR_TANGO2E_FAIL_AUTHENTICATE;
                    }
                    else
                        retVal = data[0] << 8 | data[1];
                }
                else
                    retVal = commError;
            }
            else
                retVal += ERR_TANGO2E_ICLASS_READ;

            return retVal;
        }

        /// <summary>
        /// Loads a key into the given slot in two exchanges: an 80 84 00 00 08 command returns 8
        /// bytes, which are combined with a key, permuted and checksummed into an 80 D8 00 location
        /// 0C frame of 17 bytes.
        /// </summary>
        private int LoadKey(byte location)
        {
            byte[] buf8 = new byte[50];

            byte commError = 0;
            byte dataLength = 0;
            byte[] commandBuffer = new byte[50];
            byte[] dataBuffer = new byte[50];

            commandBuffer[0] = 0x80;
            commandBuffer[1] = 0x84;
            commandBuffer[2] = 0x00;
            commandBuffer[3] = 0x00;
            commandBuffer[4] = 0x08;

            int retVal = SendIClassCommand(_portNumber, _baudRate, ref commError, commandBuffer, ref dataLength, dataBuffer);
            // The eight bytes returned by the first exchange are taken from dataBuffer as they
            // stand.
            byte[] KEY_B = 
      {
        dataBuffer[0], dataBuffer[1], 
       dataBuffer[2], dataBuffer[3], 
        dataBuffer[4], dataBuffer[5], 
        dataBuffer[6], dataBuffer[7]
      };
            byte[] KEY_A = 
      {
        0x00, 0x00, 0x00, (byte)0x00, 
        (byte)0x00, (byte)0x00, (byte)0x00, (byte)0x00
      };
            byte[] PackedPT = new byte[8];
            for (int i = 0; i < 8; i++)
            {
                PackedPT[i] = (byte)(KEY_A[i] ^ KEY_B[i]);
            }
            // The permuted key is used both for the checksum and to mask the 8 message bytes, so
            // the two must come from the same PermuteKey result.
            byte[] permutKey = PermuteKey(KEY_A);
            byte[] loadChkSum = ComputeLoadChecksum(permutKey, location);
            byte[] msg2 = new byte[8];
            for (int i = 0; i < 8; i++)
            {
                msg2[i] = (byte)(permutKey[i] ^ PackedPT[i]);
            }
            // Frame layout: 5 header bytes, 8 masked key bytes at offsets 5 to 12 and 4 checksum
            // bytes at 13 to 16; the header must match the one ComputeLoadChecksum uses or the
            // checksum will not match the frame.
            commandBuffer[0] = 0x80;
            commandBuffer[1] = 0xD8;
            commandBuffer[2] = 0x00;
            commandBuffer[3] = location;
            commandBuffer[4] = 0x0C;
            commandBuffer[5] = msg2[0];
            commandBuffer[6] = msg2[1];
            commandBuffer[7] = msg2[2];
            commandBuffer[8] = msg2[3];
            commandBuffer[9] = msg2[4];
            commandBuffer[10] = msg2[5];
            commandBuffer[11] = msg2[6];
            commandBuffer[12] = msg2[7];
            commandBuffer[13] = loadChkSum[0];
            commandBuffer[14] = loadChkSum[1];
            commandBuffer[15] = loadChkSum[2];
            commandBuffer[16] = loadChkSum[3];
            // The reply goes into buf8; success is a 2-byte reply 90 00.
            retVal = SendIClassCommand(_portNumber, _baudRate, ref commError, commandBuffer, ref dataLength, buf8);
            if (retVal == TANGO2E_OK)
            {
                if (commError == 0)
                {
                    if (dataLength == 2)
                    {
                        if ((buf8[0] == 0x90) && (buf8[1] == TANGO2E_OK))
                            return TANGO2E_OK;
                        else
                            retVal = ERR_TANGO2E_AUTHENTICATION_KEY;
                    }
                    else
                        retVal = ERR_TANGO2E_AUTHENTICATION_KEY;
                }
                else
                    retVal = commError;
            }
            else
                return retVal = retVal + ERR_TANGO2E_ICLASS_READ;
            return retVal;
        }

        // computeCheckSum computes the checksum associated with key input
        // for the desired key slot location.
        // Param1 - permutated key for computing the checksum
        private byte[] ComputeLoadChecksum(byte[] key, byte location)
        {
            // buffer1 repeats the 80 D8 00 location 0C header of LoadKey's frame, padded with
            // three zero bytes to eight bytes.
            byte[] buffer1 = new byte[8];
            byte[] buffer = new byte[8];
            byte[] chkMessage = new byte[4];

            // Since we are transmitting key only we will set KS_SEL to 00000000B
            buffer1[0] = 0x80;
            buffer1[1] = 0xD8;
            buffer1[2] = 0x00;
            buffer1[3] = location;
            buffer1[4] = 0x0C;
            buffer1[5] = 0x00;
            buffer1[6] = 0x00;
            buffer1[7] = 0x00;

            // key must supply at least eight bytes; each is XORed with the padded header.
            for (int i = 0; i < 8; i++)
            {
                buffer[i] = (byte)(buffer1[i] ^ key[i]);
            }
            // The eight XORed bytes are folded into four by pairing byte i with byte i + 4, so the
            // checksum is 4 bytes long.
            chkMessage[0] = (byte)(buffer[0] ^ buffer[4]);
            chkMessage[1] = (byte)(buffer[1] ^ buffer[5]);
            chkMessage[2] = (byte)(buffer[2] ^ buffer[6]);
            chkMessage[3] = (byte)(buffer[3] ^ buffer[7]);

            return chkMessage;
        }

        // Transposes the bits of the key and sets the last byte to the inverted XOR of the others
        // Param1 - key to permute
        private byte[] PermuteKey(byte[] key)
        {
            // keys[i, j] holds bit (7 - j) of key[i] as 0 or 1, read from the most significant bit
            // down.
            byte[,] keys = new byte[8, 8];
            byte[] buffer = new byte[8];
            byte tmp;

            // Initializing keys byte with passed key!
            for (int i = 0; i < 8; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    keys[i, j] = (byte)(((key[i] << j) & 0x80) >> 7);
                }
            }

            // Output byte i collects bit (7 - i) of every input byte, placing key[j]'s bit at
            // position j. For a key with only key[0] = 0x80, keys[0, 0] = 1, so buffer[0] = 0x01
            // and the other bytes stay 0.
            for (int i = 0; i < 8; i++)
            {
                for (int j = 7; j >= 0; j--)
                {
                    buffer[i] |= (byte)((keys[j, i] << j));
                }
            }

            // buffer[7] is replaced, so the transposed eighth byte is discarded; in the example
            // above the XOR of bytes 0 to 6 is 0x01 and its inverse 0xFE becomes buffer[7].
            tmp = (byte)(buffer[0] ^ buffer[1] ^ buffer[2] ^ buffer[3] ^ buffer[4] ^ buffer[5] ^ buffer[6]);
            tmp = (byte)~tmp;
            buffer[7] = tmp;

            return buffer;
        }

        // Feed the card into the encoding position
        private int SetCardPosition()
        {
            // A card already moved by an earlier call is reused, so repeated reads feed only once
            // until CloseDevice.
            if (_inEncodePosition == true)
                return TANGO2E_OK;

            PrintDocument pd = new PrintDocument();

            // Set duplex to simplex
            pd.PrinterSettings.Duplex = Duplex.Simplex;

            //Limit to one page
            pd.PrinterSettings.MaximumPage = 1;
            pd.PrinterSettings.FromPage = 1;
            pd.PrinterSettings.ToPage = 1;

            // The print goes to the stored device name, so PrintPage receives that printer's
            // device context.
            pd.PrinterSettings.PrinterName = _deviceName;
            pd.DocumentName = _jobName;

            //Set Landscape layout
            pd.DefaultPageSettings.Landscape = false;

            pd.PrinterSettings.Duplex = Duplex.Vertical;
            // PrintPage is the handler that does the feeding; pd.Print() runs it, and _printError
            // is read only after Print returns.
            pd.PrintPage += new PrintPageEventHandler(this.PrintPage);

            _printError = 0;
            // Wedge mode makes PrintPage cancel the job after feeding, so the card is moved to the
            // encoder without printing; the flag stays set until OpenDevice or CloseDevice clears
            // it.
            _wedgeOnly = true;

            pd.Print();

            // Set whether or not the feed worked; the returned _printError is the only failure
            // signal to the caller.
            _inEncodePosition = true;

            return _printError;
        }
    }
}
