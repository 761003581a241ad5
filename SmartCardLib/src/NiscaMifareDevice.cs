/*
 * Drives a card device through three native libraries: NiscaSDK425 moves the card and reports
 * printer state, encoderdrv reads and writes MIFARE sectors over a serial port, and Cpsmlib
 * converts data to and from SmartFrame form. OpenDevice must run first, because it stores the port
 * number, baud rate and device handle that every later call uses, and it clears the flag that
 * ProgramAIDToMAD sets. A session usually brings a card in with ReadCardSerialNumber, then reads
 * or writes blocks, and CloseDevice then ejects the card and releases both the handle and the
 * serial port. Every block access first logs on to its sector, and every write first checks the
 * sector trailer and may rewrite it. Driver return values and card error bytes are merged into one
 * int status, and GetErrorString turns that status into text.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Printing;
using System.Text;
using System.Runtime.InteropServices;
using IniFileLib;

namespace SmartCardLib
{
	/// <summary>
	/// Implements the SmartCard operations for this device by calling the native entry points
	/// declared below. Each method reports success as NISCA_OK (0) and failure as one of the codes
	/// in this class.
	/// </summary>
	public class NiscaMifareDevice : SmartCard
	{
        /// <summary>
        /// Device command results
        /// </summary>
        public const int NISCA_OK = 0;
        /// <summary>
        /// Codes 392 to 416 have no producer in this class. GetErrorString still maps each of them
        /// to text, so a status passed in from elsewhere is described correctly.
        /// </summary>
        public const int ERR_NISCA_FAIL_INITIALIZE_COM = 392;
        public const int ERR_NISCA_COM_NOT_INITIALIZED = 393;
        public const int ERR_NISCA_FAIL_PURGE_COM = 394;
        public const int ERR_NISCA_FAIL_SEND_COMMAND = 395;
        public const int ERR_NISCA_FAIL_RECEIVE_DATA = 396;
        public const int ERR_NISCA_INVALID_REPLY = 397;
        public const int ERR_NISCA_RECEIVED_WRONG_FOOTER = 398;
        public const int ERR_NISCA_RECEIVED_WRONG_HEADER = 399;
        public const int ERR_NISCA_CRC_MISMATCH = 402;
        public const int ERR_NISCA_NO_DATA_RETURN = 403;
        public const int ERR_NISCA_INVALID_PARAMETER = 411;
        public const int ERR_NISCA_INVALID_COM_PORT = 412;
        public const int ERR_NISCA_INVALID_BAUD_RATE = 413;
        public const int ERR_NISCA_INVALID_PARITY = 414;
        public const int ERR_NISCA_INVALID_DATA_BIT = 415;
        public const int ERR_NISCA_INVALID_STOP_BIT = 416;

        /// <summary>
        /// Codes 1 to 118 arrive as the error byte that encoderdrv sets and are passed on
        /// unchanged. Codes from 200 up also appear when a nonzero driver return value is added to
        /// ERR_NISCA_ICLASS_READ. For example, a driver return of 3 becomes 203, which
        /// GetErrorString reports with the IClass timeout text.
        /// </summary>
        public const int ERR_NISCA_INVALID_BAUD = 1;
        public const int ERR_NISCA_FAIL_WRITE_EEPROM = 2;
        public const int ERR_NISCA_INVALID_COMMAND = 3;
        public const int ERR_NISCA_FAIL_COMMUNICATE_READER = 4;
        public const int ERR_NISCA_INVALID_WIEGAND_FORMAT = 5;
        public const int ERR_NISCA_WIEGAND_PARITY_ERROR = 6;
        public const int ERR_NISCA_NO_WIEGAND_DATA = 7;
        public const int ERR_NISCA_NO_CARD = 100;
        public const int ERR_NISCA_FAIL_RESET_MIFARE = 101;
        public const int ERR_NISCA_FAIL_SELECT_CARD = 102;
        public const int ERR_NISCA_FAIL_LOGIN = 103;
        public const int ERR_NISCA_FAIL_READ = 104;
        public const int ERR_NISCA_FAIL_WRITE = 105;
        public const int ERR_NISCA_FAIL_READ_AFTER_WRITE = 106;
        public const int ERR_NISCA_FAIL_INCREMENT = 107;
        public const int ERR_NISCA_FAIL_READ_AFTER_INCREMENT = 108;
        public const int ERR_NISCA_FAIL_DECREMENT = 109;
        public const int ERR_NISCA_FAIL_READ_AFTER_DECREMENT = 110;
        public const int ERR_NISCA_FAIL_DECREMENT_EMPTY = 111;
        public const int ERR_NISCA_NO_VALUE_BLOCK = 112;
        /// <summary>
        /// No case in GetErrorString handles 113. ReadBlock, WriteBlock and CheckTransportState
        /// replace it with ERR_NISCA_INVALID_SECTOR_KEYS before they return.
        /// </summary>
        public const int ERR_NISCA_UNKNOWN_ERROR = 113;
        public const int ERR_NISCA_UNKNOWN_COMMAND = 114;
        public const int ERR_NISCA_FAIL_AUTHENTICATE = 115;
        public const int ERR_NISCA_AUTHENTICATION_KEY = 116;
        public const int ERR_NISCA_CRC = 117;
        public const int ERR_NISCA_MIFARE_READ = 118;
        public const int ERR_NISCA_ICLASS_READ = 200;
        public const int ERR_NISCA_ICLASS_WRITE = 201;
        public const int ERR_NISCA_ACK_NOT_RECEIVED = 202;
        public const int ERR_NISCA_ICLASS_TIMEOUT = 203;
        public const int ERR_NISCA_NO_ICLASS_READER = 204;
        public const int ERR_NISCA_ICLASS_READER_PRESENT = 205;
        /// <summary>
        /// The negative codes are produced by this class itself. A local -303 or -304 in WriteBlock
        /// goes through the +200 offset and comes out as -103 or -104. The values -500 and -501
        /// come from ProgramAIDToMAD and from the unknown-error remap.
        /// </summary>
        public const int ERR_NISCA_NO_SMARTFRAME = -16;
        public const int ERR_NISCA_TOOLONG_SMARTFRAME = -103;
        public const int ERR_NISCA_TOOLONG_SMARTPIN = -104;
        public const int ERR_NISCA_INVALID_SMARTPIN = -105;
        public const int ERR_NISCA_INVALID_SECTOR = -500;
        public const int ERR_NISCA_INVALID_SECTOR_KEYS = -501;



        /// <summary>
        /// Serial numbers from GetMifareCardID fit in a 32-bit uint, which is four bytes.
        /// </summary>
        public const ushort NISCA_SN_LEN = 4;
        public const int NISCA_DEFAULT_DEVICE = 1;
        public const int NISCA_EJECT_NORMAL = 1;
        public const int NISCA_EJECT_REJECT = 2;
        public const int NISCA_EJECT_REJECT_WITH_RESET = 3;
        public const int NISCA_PRINTER_DIRECT_CONTROL = 1;
        public const int NISCA_PRINTER_SPOOLED = 2;
        /// <summary>
        /// The SDK returns the status word as a set of flags. CloseDevice masks it with
        /// NISCA_PRINTER_MASK and waits until the result equals NISCA_PRINTER_READY exactly.
        /// </summary>
        public const int NISCA_PRINTER_READY = 0x1;
        public const int NISCA_PRINTER_BUSY = 0x2;
        public const int NISCA_PRINTER_ERROR = 0x4;
        public const int NISCA_PRINTER_MASK = 0xf;
        /// <summary>
        /// Entry points of NiscaSDK425 work on the handle that NiscaSDK_Open returns. A handle of 0
        /// means the open failed.
        /// </summary>
        [DllImport("NiscaSDK425.dll", EntryPoint = "NiscaSDK_Open")]
        public static extern uint NiscaSDK_Open(int nDevice, [MarshalAs(UnmanagedType.LPStr)] string pszPrinterName);
        [DllImport("NiscaSDK425.dll", EntryPoint = "NiscaSDK_Close")]
        public static extern int NiscaSDK_Close(uint hDevice);
        [DllImport("NiscaSDK425.dll", EntryPoint = "NiscaSDK_PrinterSetMode")]
        public static extern int NiscaSDK_PrinterSetMode(uint hDevice, int nPrinterMode);
        [DllImport("NiscaSDK425.dll", EntryPoint = "NiscaSDK_EncodeTransfer")]
        public static extern int NiscaSDK_EncodeTransfer(uint hDevice);
        [DllImport("NiscaSDK425.dll", EntryPoint = "NiscaSDK_EncodeWait")]
        public static extern int NiscaSDK_EncodeWait(uint hDevice);
        [DllImport("NiscaSDK425.dll", EntryPoint = "NiscaSDK_EncodeEject")]
        public static extern int NiscaSDK_EncodeEject(uint hDevice, int nPosition);
        [DllImport("NiscaSDK425.dll", EntryPoint = "NiscaSDK_EncodeICEject")]
        public static extern int NiscaSDK_EncodeICEject(uint hDevice, int nPosition);
        [DllImport("NiscaSDK425.dll", EntryPoint = "NiscaSDK_PrinterStatus")]
        public static extern int NiscaSDK_PrinterStatus(uint hDevice, ref int status);
        /// <summary>
        /// Every encoderdrv call takes the port number and baud rate that OpenDevice parsed. Each
        /// call returns a short, where nonzero means the driver call itself failed. A card-level
        /// error comes back separately in the ref error byte.
        /// </summary>
        [DllImport("encoderdrv.dll", EntryPoint = "GetMifareCardID")]
        public static extern short GetMifareCardID(short nPort, int BaudRate, ref byte retCode, ref uint cardID);
        [DllImport("encoderdrv.dll", EntryPoint = "LogonMifare")]
        public static extern short LogonMifare(short nPort, int BaudRate, ref byte errCode, [MarshalAs(UnmanagedType.LPArray)] byte[] keyA, byte keyType, byte sector);
        [DllImport("encoderdrv.dll", EntryPoint = "ReadMifare")]
        public static extern short ReadMifare(short port, int BaudRate, ref byte errCode, [MarshalAs(UnmanagedType.LPArray)] byte[] data, byte block);
        [DllImport("encoderdrv.dll", EntryPoint = "WriteMifare")]
        public static extern short WriteMifare(short port, int BaudRate, ref byte errCode, [MarshalAs(UnmanagedType.LPArray)] byte[] data, byte block);
        [DllImport("encoderdrv.dll")]
        public static extern short GetLongCardID(short port, int BaudRate, ref byte errCode, byte[] data);
        [DllImport("encoderdrv.dll", EntryPoint = "CloseCommPort")]
        public static extern short CloseCommPort(short port);
        /// <summary>
        /// SmartFrame conversion in Cpsmlib: deToSmartFrame packs a bit count and data into a
        /// frame, and deFromSmartFrame unpacks a frame into data and a bit count. Both return 0 on
        /// success.
        /// </summary>
        [DllImport("Cpsmlib.Dll", EntryPoint = "deFromSmartFrame")]
        public static extern int deFromSmartFrame(ref byte length, [MarshalAs(UnmanagedType.LPArray)] byte[] smartFrame, [MarshalAs(UnmanagedType.LPArray)] byte[] data);
        [DllImport("Cpsmlib.Dll", EntryPoint = "deToSmartFrame")]
        public static extern int deToSmartFrame(byte length, [MarshalAs(UnmanagedType.LPArray)] byte[] data, [MarshalAs(UnmanagedType.LPArray)] byte[] smartFrame);
        /// <summary>
        /// Serial port number parsed in OpenDevice. It falls back to 1 when the port text does not
        /// parse, and CloseDevice and TestConnection pass it to CloseCommPort.
        /// </summary>
        private short _portNumber = 1;
        private int _baudRate = 9600;
        /// <summary>
        /// Handle from NiscaSDK_Open, used by every NiscaSDK call. It is 0 until a successful
        /// OpenDevice.
        /// </summary>
        private uint _handle = 0;
        /// <summary>
        /// Set once ProgramAIDToMAD has stored a sector number in MAD byte 1 for AID 0x51 0x20.
        /// OpenDevice clears it, so each session records only the first such sector.
        /// </summary>
        private bool _infoPgmed = false;


        /*------------------------ Class Methods --------------------------------*/
        public NiscaMifareDevice(SmartCardInfo.DeviceTypes type)
            : base(type)
        {
        }

        /// <summary>
        /// Opens connection to the device by calling the appropriate
        /// function of device driver
        /// </summary>
        /// <returns>
        /// 0 - The device was successfully initialized
        /// Otherwise - error returned by the device driver.
        /// </returns>
        override public int OpenDevice(string deviceName, string port, string baud)
        {
            // Every failed return from this method calls CloseStatus, so the status display opened
            // here does not stay up. On success it stays up for the next operation.
            this.DisplayStatus("OpenDevice.Text");
            _deviceName = deviceName;
            if (deviceName == "")
            {
                _deviceName = "NISCA";
            }
            // The port string is expected to start with the text of the COM.Text resource. Only
            // the characters after that prefix, of the same length as the resource, are converted
            // to the port number.
            string portString = Resources.GetString("COM.Text");
            int portstrLen = portString.Length;
            string portCheck = port.Substring(portstrLen, port.Length - portstrLen);
            // A port suffix that does not parse as a short is not reported as an error. The port
            // silently becomes 1.
            try { _portNumber = Convert.ToInt16(portCheck); }
            catch (Exception e)
            {
                string temp = e.Message;
                _portNumber = 1;
            }
            // A baud string that does not parse is likewise replaced with 9600 rather than causing
            // a failure.
            try { _baudRate = Convert.ToInt32(baud); }
            catch (Exception e)
            {
                string temp = e.Message;
                _baudRate = 9600;
            }

            int status = 0;
            // A zero handle means the SDK did not open the named device. The printer is then never
            // switched to direct control, and status 5 is returned instead.
            _handle = NiscaSDK_Open(NISCA_DEFAULT_DEVICE, _deviceName);
            if (_handle != 0)
            {
                status = NiscaSDK_PrinterSetMode(_handle, NISCA_PRINTER_DIRECT_CONTROL);
            }
            else
            {
                status = 5;
            }
            if (status != NISCA_OK)
            {
                this.CloseStatus();
            }
            // Cleared on every open, whether it succeeded or not, so the MAD info byte can be
            // written once per session.
            _infoPgmed = false;
            return status;
        }

        /// <summary>
        /// Closes connection to the device by calling the appropriate
        /// function of device driver
        /// </summary>
        /// <returns>
        /// 0 - The device was closed successfully
        /// Otherwise - error returned by the device driver.
        /// </returns>
        override public int CloseDevice(bool ejectFlag, bool waitFlag)
        {
            // Holds the eject result, but the printer status call and then the close overwrite it.
            // Only the NiscaSDK_Close result is returned.
            int status;
            if (ejectFlag)
            {
                status = NiscaSDK_EncodeEject(_handle, NISCA_EJECT_REJECT_WITH_RESET);
            }
            else
            {
                status = NiscaSDK_EncodeEject(_handle, NISCA_EJECT_NORMAL);
            }
            if (waitFlag)
            {
                int printerStatus = 0;
                bool wait = true;
                int counter = 0;
                // Polls every 2000 ms for at most 30 tries, about 60 seconds. Then it gives up
                // with an error message box and still goes on to close the device.
                while (wait)
                {
                    status = NiscaSDK_PrinterStatus(_handle, ref printerStatus);
                    if ((printerStatus & NISCA_PRINTER_MASK) != NISCA_PRINTER_READY)
                    {
                        Thread.Sleep(2000);
                        counter++;
                        if (counter >= 30)
                        {
                            wait = false;
                            MessageBox.Show(Resources.GetString("WaitError.Text"),
                                Resources.GetString("CCureIdError.Text"), MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        wait = false;
                    }
                }
            }
            // Both the SDK handle and the serial port are released whatever happened before, so
            // OpenDevice is needed again before further use.
            status = NiscaSDK_Close(_handle);
            CloseCommPort(_portNumber);

            this.CloseStatus();
            return status;
        }

        /// <summary>
        /// Opens the device and, if that works, asks the encoder for a card ID to check that the
        /// serial link answers. Only the driver return value counts here; the card error byte is
        /// ignored, so a missing card can still report success. The handle and port are always
        /// closed afterwards.
        /// </summary>
        override public int TestConnection(string deviceName, string port, string baud)
        {
            int status = this.OpenDevice(deviceName, port, baud);
            if (status == NISCA_OK)
            {
                byte retcode = 0;
                uint cardno = 0;
                status = GetMifareCardID(_portNumber, _baudRate, ref retcode, ref cardno);
            }
            NiscaSDK_Close(_handle);
            CloseCommPort(_portNumber);
            this.CloseStatus();
            return status;
        }

        /// <summary>
		/// Take the card into the printer and return it's serial number
		/// </summary>
		/// <param name="cardSerialNumber"></param>
		override public int ReadCardSerialNumber(ref string cardSerialNumber)
		{
            uint cardNumber = 0;
            this.DisplayStatus("ReadCardNum.Text");
            // The transfer call moves the card into the encoder and the wait call blocks until it
            // is in place. The ID is read only when both calls return NISCA_OK.
            int status = NiscaSDK_EncodeTransfer(_handle);
            if (status == NISCA_OK)
            {
                status = NiscaSDK_EncodeWait(_handle);
                if (status == NISCA_OK)
                {
                    byte returnCode = 0;
                    byte[] iClassCardNumber = new byte[12];
                    // The bit with value 8 in TemplateData.attributes chooses the long-ID call,
                    // which fills a 12-byte buffer. Otherwise the 32-bit MIFARE card ID call is
                    // used. The same test below chooses the matching format.
                    if (((int)TemplateData.attributes & 8) == 8)
                    {
                        status = GetLongCardID(_portNumber, _baudRate, ref returnCode, iClassCardNumber);
                    }
                    else
                    {
                        status = GetMifareCardID(_portNumber, _baudRate, ref returnCode, ref cardNumber);
                    }
                    if (status == 0)
                    {
                        if (returnCode == 0)
                        {
                            if (((int)TemplateData.attributes & 8) == 8)
                            {
                                // Takes bytes 6 down to 0 as 14 lower-case hex digits with the
                                // last byte first. For example, bytes 0..6 of 01 02 03 04 05 06 07
                                // give "07060504030201".
                                cardSerialNumber = String.Format("{0,2:x2}{1,2:x2}{2,2:x2}{3,2:x2}{4,2:x2}{5,2:x2}{6,2:x2}",
                                    iClassCardNumber[6], iClassCardNumber[5], iClassCardNumber[4],
                                    iClassCardNumber[3], iClassCardNumber[2],
                                    iClassCardNumber[1], iClassCardNumber[0]);
                            }
                            else
                            {
                                // The uint ID is first written as a decimal string and then handed
                                // to ConvertCSN for the final form.
                                cardSerialNumber = cardNumber.ToString();
                                cardSerialNumber = SmartCard.ConvertCSN(cardSerialNumber);
                            }
                            status = NISCA_OK;
                        }
                        else
                        {
                            // The driver call worked but the card reported an error. That error
                            // byte becomes the status unchanged.
                            status = returnCode;
                        }
                    }
                    else
                    {
                        // A failed driver call is offset by 200. A return of 4, for example,
                        // becomes 204.
                        status += ERR_NISCA_ICLASS_READ;
                    }
                }
            }
            if (status != NISCA_OK)
            {
                this.CloseStatus();
            }
            return status;
        }
         
        override public int ReadBlock(int sector, int block, byte[] readKey,
            int numFmtBits, ref byte[] data, ref int numNibbles, bool smartFrame, bool smartPIN)
        {
            // put up read dialog
            this.DisplayStatus("ReadBlock.Text", sector);
            byte returnCode = 0;
            uint cardno = 0;
            int status = 0;
            // The card ID result is discarded here. Only the logon return value and its error byte
            // decide whether the block is read.
            GetMifareCardID(_portNumber, _baudRate, ref returnCode, ref cardno);
            // Logs on to the sector with readKey as key type 170 before any block in it is read.
            status = LogonMifare(_portNumber, _baudRate, ref returnCode, readKey, 170, (byte)sector);
            if (status == 0)
            {
                if (returnCode == 0)
                {
                    // Absolute block index is sector times 4 plus block. Sector 5, block 1 gives
                    // 21. The byte cast wraps for sectors of 64 and above, so sector 64 addresses
                    // block 0.
                    byte block_number = (byte)((sector * 4) + block);
                    byte[] iClassRawData = new byte[32];
                    // The driver fills a 32-byte raw buffer. ByteToHex then converts it into the
                    // caller's data array, which the caller must have sized for the decoded block.
                    status = ReadMifare(_portNumber, _baudRate, ref returnCode, iClassRawData, block_number);
                    if (status == 0)
                    {
                        if (returnCode == 0)
                        {
                            SmartCard.ByteToHex(iClassRawData, ref data);
                            // PIN decoding is tried only for block 1, and it takes priority over
                            // SmartFrame when both flags are set.
                            if (smartPIN & (block == 1))
                            {
                                byte[] temp = new byte[17];
                                status = SmartCard.DecodePIN(data, ref numNibbles, ref temp);
                                if (status == NISCA_OK)
                                {
                                    // Copies the numNibbles bytes that DecodePIN reports and then
                                    // doubles the count for the caller. A count of 3 returns 3
                                    // bytes and numNibbles 6.
                                    for (int i = 0; i < numNibbles; i++)
                                    {
                                        data[i] = temp[i];
                                    }
                                    numNibbles = numNibbles * 2;
                                }
                                else
                                {
                                    status = ERR_NISCA_INVALID_SMARTPIN;
                                }
                            }
                            else if (smartFrame)
                            {
                                byte numBits = 0;
                                byte[] temp = new byte[17];
                                // When unpacking fails, status keeps the library's own nonzero
                                // code and data stays as read from the card.
                                status = deFromSmartFrame(ref numBits, data, temp);
                                if (status == NISCA_OK)
                                {
                                    numNibbles = numBits / 4;
                                    // Byte count is the bit count rounded up to whole bytes. For
                                    // 26 bits, numNibbles is 6 and numBytes is 4, so bytes 0..3 of
                                    // data are replaced.
                                    int numBytes = ((numBits % 8) == 0) ? numBits / 8 : (numBits / 8) + 1;
                                    for (int i = 0; i < numBytes; i++)
                                    {
                                        data[i] = temp[i];
                                    }
                                }
                            }
                            else
                            {
                                // A plain read returns the whole 16-byte block, which is 32
                                // nibbles.
                                numNibbles = 32;
                            }
                        }
                        else
                        {
                            status = returnCode;
                        }
                    }
                    else
                    {
                        status += ERR_NISCA_ICLASS_READ;
                    }
                }
                else
                {
                    status = returnCode;
                }
            }
            else
            {
                status += ERR_NISCA_ICLASS_READ;
            }
            // An unknown-error byte (113) after logon or read is reported as bad sector keys,
            // which GetErrorString describes with its own text.
            if (status == ERR_NISCA_UNKNOWN_ERROR) 
                status = ERR_NISCA_INVALID_SECTOR_KEYS; 
            if (status != NISCA_OK)
            {
                this.CloseStatus();
            }
            return status;
        }

        override public int WriteBlock(int sector, int block, byte[] writeKey, byte[] readKey, byte[] data,
            int numBits, bool smartFrame, bool smartPIN)
        {
            // put up write dialog
            this.DisplayStatus("WriteBlock.Text", sector);
            // The sector trailer is checked, and possibly rewritten, before the data write. Any
            // failure there ends the write before the data block is touched.
            int status = CheckTransportState(sector, readKey, writeKey);
            if (status != NISCA_OK)
            {
                this.CloseStatus();
                return status;
            }
            byte returnCode = 0;
            uint cardno = 0;
            GetMifareCardID(_portNumber, _baudRate, ref returnCode, ref cardno);
            // Logs on with writeKey as key type 187. Reads use readKey with type 170 instead.
            status = LogonMifare(_portNumber, _baudRate, ref returnCode, writeKey,
                187, (byte)sector);
            if (status == 0)
            {
                if (returnCode == 0)
                {
                    byte block_number = (byte)((sector * 4) + block);

                    if (smartPIN & (block == 1))
                    {
                        byte[] smartPin = new byte[17];
                        // A part byte of the PIN is encoded as a whole byte. For example, 20 bits
                        // passes a length of 3.
                        status = SmartCard.EncodePIN(data, (numBits + 7) / 8, ref smartPin);
                        if (status == 0)
                        {
                            status = WriteMifare(_portNumber, _baudRate, ref returnCode, smartPin, block_number);
                        }
                        else
                        {
                            // A local code for a failed PIN encode. The +200 offset below turns it
                            // into -104 (ERR_NISCA_TOOLONG_SMARTPIN).
                            status = -304;
                        }
                    }
                    else if (smartFrame)
                    {
                        byte[] smartFrameData = new byte[17];
                        // The bit count is cast to a byte, so counts above 255 wrap before they
                        // reach the library.
                        status = deToSmartFrame((byte)numBits, data, smartFrameData);
                        if (status == 0)
                        {
                            status = WriteMifare(_portNumber, _baudRate, ref returnCode, smartFrameData, block_number);
                        }
                        else if (status == -1)
                        {
                            // A -1 from the frame library becomes -303, which the +200 offset
                            // turns into -103 (ERR_NISCA_TOOLONG_SMARTFRAME). Any other nonzero
                            // library code x is returned as x + 200.
                            status = -303;
                        }
                    }
                    else
                    {
                        // Plain mode writes the caller's bytes directly to the block, with no
                        // conversion.
                        status = WriteMifare(_portNumber, _baudRate, ref returnCode, data, block_number);
                    }
                    // Waits one second after every attempt, including failed encodes, before the
                    // result is examined. Each call therefore takes at least a second.
                    Thread.Sleep(1000);
                    if (status == 0)
                    {
                        if (returnCode == 0)
                        {
                            status = NISCA_OK;
                        }
                        else
                        {
                            status = returnCode;
                        }
                    }
                    else
                    {
                        status += ERR_NISCA_ICLASS_READ;
                    }
                }
                else
                {
                    status = returnCode;
                }
            }
            else
            {
                status += ERR_NISCA_ICLASS_READ;
            }
            // Same remap as in ReadBlock: card error 113 is returned as
            // ERR_NISCA_INVALID_SECTOR_KEYS.
            if (status == ERR_NISCA_UNKNOWN_ERROR)
                status = ERR_NISCA_INVALID_SECTOR_KEYS;
            if (status != NISCA_OK)
            {
                this.CloseStatus();
            }
            return status;
        }

        /// <summary>
		/// Program a 'Sector Trailer' block with new keys
		/// </summary>
		/// <param name="sector"></param>
		/// <param name="readKey"></param>
		/// <param name="writeKey"></param>
		/// <param name="newReadKey"></param>
		/// <param name="newWriteKey"></param>
		override public int ProgramSectorKeys(int sector, byte[] readKey, byte[] writeKey,
            byte[] newReadKey, byte[] newWriteKey)
        {
            // Builds the 16-byte sector trailer: the first six bytes of newReadKey in bytes 0..5,
            // four fixed access bytes in 6..9, and the first six bytes of newWriteKey in 10..15.
            // Both new keys must have at least six bytes.
            int i;
            byte[] data = new byte[17];
            for (i = 0; i < 6; ++i)
            {
                data[i] = newReadKey[i];
            }
            data[6] = 0x78;
            data[7] = 0x77;
            data[8] = 0x88;
            data[9] = 0xC1;
            for (i = 10; i < 16; ++i)
            {
                data[i] = newWriteKey[i - 10];
            }
            // Writes block 3 of the sector in plain mode using the current keys. WriteBlock first
            // runs CheckTransportState on the same sector.
            int status = WriteBlock(sector, 3, writeKey, readKey, data, 0, false, false);
            return (status);
        }

        /// <summary>
        /// Reads sector 0 blocks 1 and 2 in plain mode and joins them into data[0..31], so data
        /// must hold at least 32 bytes. The copy happens only when both reads succeed; otherwise
        /// data is left unchanged and the failing status is returned.
        /// </summary>
        override public int ReadAIDSfromMAD(byte[] readKey, byte[] data)
        {
            byte[] block1 = new byte[17];
            byte[] block2 = new byte[17];
            int numNibbles = 0;
            int status = ReadBlock(0, 1, readKey, 0, ref block1, ref numNibbles, false, false);
            if (status == 0)
            {
                status = ReadBlock(0, 2, readKey, 0, ref block2, ref numNibbles, false, false);
                if (status == 0)
                {
                    for (int i = 0; i < 16; i++)
                    {
                        data[i] = block1[i];
                    }
                    for (int i = 0; i < 16; i++)
                    {
                        data[i + 16] = block2[i];
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// Stores a two-byte AID in the directory held in sector 0 blocks 1 and 2. Both blocks are
        /// read, the entry for the sector is replaced, the check byte is recomputed, and the
        /// changed blocks are written back.
        /// </summary>
        override public int ProgramAIDToMAD(byte[] AID, int sector, byte[] readKey, byte[] writeKey)
        {
            byte[] block1 = new byte[17];
            byte[] block2 = new byte[17];
            int numNibbles = 0;
            int status = ReadBlock(0, 1, readKey, 0, ref block1, ref numNibbles, false, false);
            if (status == 0)
            {
                status = ReadBlock(0, 2, readKey, 0, ref block2, ref numNibbles, false, false);
                if (status == 0)
                {
                    // Sectors 1..7 use block 1 at byte offset sector*2, so sector 3 goes to bytes
                    // 6 and 7. Sectors 8..15 use block 2 at (sector-8)*2, so sector 10 goes to
                    // bytes 4 and 5.
                    if ((sector > 0) & (sector < 8))
                    {
                        block1[(sector * 2)] = AID[0];
                        block1[(sector * 2) + 1] = AID[1];
                    }
                    else if (sector < 16)
                    {
                        block2[((sector - 8) * 2)] = AID[0];
                        block2[((sector - 8) * 2) + 1] = AID[1];
                    }
                    else
                    {
                        // Returns here without writing anything and without calling CloseStatus.
                        return ERR_NISCA_INVALID_SECTOR; // invalid sector, return error
                    }
                    // Only the first time since OpenDevice that AID 0x51 0x20 is programmed does
                    // the sector number go into block 1 byte 1. Later calls in the same session
                    // leave that byte alone.
                    if ((AID[0] == 0x51) && (AID[1] == 0x20) && !_infoPgmed)
                    {
                        block1[1] = (byte)sector;
                        _infoPgmed = true;
                    }
                    // Byte 0 is cleared before ComputeCRC is called with both blocks, and the
                    // result is then stored back into byte 0.
                    block1[0] = 0;
                    block1[0] = SmartCard.ComputeCRC(block1, block2);
                    // Block 1 is always written because it holds the check byte. Block 2 is
                    // written only when the entry went into it, that is for sectors 8..15.
                    status = WriteBlock(0, 1, writeKey, readKey, block1, 0, false, false);
                    if ((status == 0) & (sector > 7))
                    {
                        status = WriteBlock (0,2,writeKey, readKey, block2, 0, false, false);
                    }
                }
            }

            return status;
        }
        
        override public string ReadFile(PCSCUtils SCReader, 
        byte[] AID, 
        int fileNo,
        byte[] cardMasterKey,
        byte[] applicationMasterKey,
        byte[] applicationROKey,
        byte[] applicationROKeyNo,
        ref byte[] data )
        {
            
            return "";
        }
        
        override public string WriteFile(PCSCUtils SCReader,
        byte[] AID, 
        int fileNo,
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
        bool formatCard,
        int formatLength = 0)
        {
            return "";
        }
        
        /// <summary>
        /// Handle print page event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        override public void PrintPage(Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
        }
         
        
        /// <summary>
        /// Return error string associated with supplied error number
        /// </summary>
        /// <param name="errNum">Error number whose string is wanted.</param>
        override public string GetErrorString(int errNum)
        {
            string errString = "";
            // Several codes share one text. For example, the read, write and transmission failures
            // all use TransmissionError.Text. Codes with no case get the unknown-error text
            // followed by the number, so 999 gives that text with "999" appended.
            switch (errNum)
            {
                    // NisCA device errors
                case ERR_NISCA_INVALID_BAUD:
                    errString = Resources.GetString("InvalidBaudError.Text");
                    break;

                case ERR_NISCA_FAIL_WRITE_EEPROM:
                    errString = Resources.GetString("EEPROMError.Text");
                    break;
                case ERR_NISCA_INVALID_COMMAND:
                    errString = Resources.GetString("UnknownCommandError.Text");
                    break;
                case ERR_NISCA_FAIL_COMMUNICATE_READER:
                    errString = Resources.GetString("TransmissionError.Text");
                    break;
                case ERR_NISCA_INVALID_WIEGAND_FORMAT:
                    errString = Resources.GetString("WiegandFormatError.Text");
                    break;
                case ERR_NISCA_WIEGAND_PARITY_ERROR:
                    errString = Resources.GetString("WiegandParityError.Text");
                    break;
                case ERR_NISCA_NO_WIEGAND_DATA:
                    errString = Resources.GetString("NoWiegandError.Text");
                    break;
                case ERR_NISCA_NO_CARD:
                    errString = Resources.GetString("NoCardError.Text");
                    break;
                case ERR_NISCA_FAIL_RESET_MIFARE:
                    errString = Resources.GetString("ResetError.Text");
                    break;
                case ERR_NISCA_FAIL_SELECT_CARD:
                    errString = Resources.GetString("NoCardError.Text");
                    break;
                case ERR_NISCA_FAIL_LOGIN:
                    errString = Resources.GetString("InvalidSectorKeysError.Text");
                    break;
                case ERR_NISCA_FAIL_READ:
                    errString = Resources.GetString("TransmissionError.Text");
                    break;
                case ERR_NISCA_FAIL_WRITE:
                    errString = Resources.GetString("TransmissionError.Text");
                    break;
                case ERR_NISCA_FAIL_READ_AFTER_WRITE:
                    errString = Resources.GetString("TransmissionError.Text");
                    break;
                case ERR_NISCA_FAIL_INCREMENT:
                    errString = Resources.GetString("IncrementError.Text");
                    break;
                case ERR_NISCA_FAIL_READ_AFTER_INCREMENT:
                    errString = Resources.GetString("ReadIncrementError.Text");
                    break;
                case ERR_NISCA_FAIL_DECREMENT:
                    errString = Resources.GetString("DecrementError.Text");
                    break;
                case ERR_NISCA_FAIL_READ_AFTER_DECREMENT:
                    errString = Resources.GetString("ReadDecrementError.Text");
                    break;
                case ERR_NISCA_FAIL_DECREMENT_EMPTY:
                    errString = Resources.GetString("DecrementEmptyError.Text");
                    break;
                case ERR_NISCA_NO_VALUE_BLOCK:
                    errString = Resources.GetString("ValueBlockError.Text");
                    break;
                case ERR_NISCA_UNKNOWN_COMMAND:
                    errString = Resources.GetString("UnknownCommandError.Text");
                    break;
                case ERR_NISCA_FAIL_AUTHENTICATE:
                    errString = Resources.GetString("FailAuthenticationError.Text");
                    break;
                case ERR_NISCA_AUTHENTICATION_KEY:
                    errString = Resources.GetString("AuthenticationError.Text");
                    break;
                case ERR_NISCA_CRC:
                    errString = Resources.GetString("BadCRCError.Text");
                    break;
                case ERR_NISCA_MIFARE_READ:
                    errString = Resources.GetString("TransmissionError.Text");
                    break;
                case ERR_NISCA_ICLASS_READ:
                    errString = Resources.GetString("TransmissionError.Text");
                    break;
                case ERR_NISCA_ICLASS_WRITE:
                    errString = Resources.GetString("TransmissionError.Text");
                    break;
                case ERR_NISCA_ACK_NOT_RECEIVED:
                    errString = Resources.GetString("NoAckError.Text");
                    break;
                case ERR_NISCA_ICLASS_TIMEOUT:
                    errString = Resources.GetString("IClassTimeoutError.Text");
                    break;
                case ERR_NISCA_NO_ICLASS_READER:
                    errString = Resources.GetString("NoIClassError.Text");
                    break;
                case ERR_NISCA_ICLASS_READER_PRESENT:
                    errString = Resources.GetString("IClassPresentError.Text");
                    break;
                case ERR_NISCA_FAIL_INITIALIZE_COM:
                    errString = Resources.GetString("OpenPortError.Text");
                    break;
                case ERR_NISCA_COM_NOT_INITIALIZED:
                    errString = Resources.GetString("OpenPortError.Text");
                    break;
                case ERR_NISCA_FAIL_PURGE_COM:
                    errString = Resources.GetString("PurgeFailError.Text");
                    break;
                case ERR_NISCA_FAIL_SEND_COMMAND:
                    errString = Resources.GetString("SendCommandError.Text");
                    break;
                case ERR_NISCA_FAIL_RECEIVE_DATA:
                    errString = Resources.GetString("ReceiveDataError.Text");
                    break;
                case ERR_NISCA_INVALID_REPLY:
                    errString = Resources.GetString("ReplyError.Text");
                    break;
                case ERR_NISCA_RECEIVED_WRONG_FOOTER:
                    errString = Resources.GetString("WrongFooterError.Text");
                    break;
                case ERR_NISCA_RECEIVED_WRONG_HEADER:
                    errString = Resources.GetString("WrongHeaderError.Text");
                    break;
                case ERR_NISCA_CRC_MISMATCH:
                    errString = Resources.GetString("BadCRCError.Text");
                    break;
                case ERR_NISCA_NO_DATA_RETURN:
                    errString = Resources.GetString("NoDataReturnError.Text");
                    break;
                case ERR_NISCA_INVALID_PARAMETER:
                    errString = Resources.GetString("InvalidParamError.Text");
                    break;
                case ERR_NISCA_INVALID_COM_PORT:
                    errString = Resources.GetString("UnknownPortError.Text");
                    break;
                case ERR_NISCA_INVALID_BAUD_RATE:
                    errString = Resources.GetString("InvalidBaudError.Text");
                    break;
                case ERR_NISCA_INVALID_PARITY:
                    errString = Resources.GetString("BadParityError.Text");
                    break;
                case ERR_NISCA_INVALID_DATA_BIT:
                    errString = Resources.GetString("BadDataBitError.Text");
                    break;
                case ERR_NISCA_INVALID_STOP_BIT:
                    errString = Resources.GetString("BadStopBitError.Text");
                    break;
                case ERR_NISCA_INVALID_SECTOR:
                    errString = Resources.GetString("InvalidSecBlockError.Text");
                    break;
                case ERR_NISCA_INVALID_SECTOR_KEYS:
                    errString = Resources.GetString("InvalidSectorKeysError.Text");
                    break;
                case ERR_NISCA_NO_SMARTFRAME:
                    errString = Resources.GetString("NoSmartFrameError.Text");
                    break;
                case ERR_NISCA_TOOLONG_SMARTFRAME:
                    errString = Resources.GetString("SmartFrameDataToLong.Text");
                    break;
                case ERR_NISCA_TOOLONG_SMARTPIN:
                    errString = Resources.GetString("SmartPinToLong.Text");
                    break;
                case ERR_NISCA_INVALID_SMARTPIN:
                    errString = Resources.GetString("SmartPinInvalid.Text");
                    break;
                default:
                    errString = Resources.GetString("UnknownError.Text") + Convert.ToString(errNum);
                    break;

            }
            return errString;
        }

        /// <summary>
        /// Logs on with readKey, reads the sector trailer (block sector*4+3) and looks at bytes
        /// 6..8. When they are FF 07 80, the trailer is rewritten by SetAccessBits with the given
        /// keys; any other pattern passes as NISCA_OK. Errors use the same +200 offset and 113
        /// remap as the block methods, and that remap also covers results from SetAccessBits.
        /// </summary>
        private int CheckTransportState(int sector, byte[] readKey, byte[] writeKey)
        {
            uint cardNo = 0;
            byte errorCode = 0;
            int status = 0;
            GetMifareCardID(_portNumber, _baudRate, ref errorCode, ref cardNo);
            status = LogonMifare(_portNumber, _baudRate, ref errorCode, readKey, 170, (byte)sector);
            if (status == 0)
            {
                if (errorCode == 0)
                {
                    byte block_number = (byte)((sector * 4) + 3);
                    byte[] rawIClassData = new byte[32];
                    byte[] data = new byte[17];
                    // Reads into a 32-byte raw buffer, which ByteToHex converts into the 17-byte
                    // array examined below.
                    status = ReadMifare(_portNumber, _baudRate, ref errorCode, rawIClassData, block_number);
                    if (status == 0)
                    {
                        if (errorCode == 0)
                        {
                            SmartCard.ByteToHex(rawIClassData, ref data);
                            if ((data[6] == 0xFF) && (data[7] == 0x07) && (data[8] == 0x80))
                            {
                                status = SetAccessBits(sector, readKey, writeKey);
                            }
                            else
                            {
                                status = NISCA_OK;
                            }
                        }
                        else
                        {
                            status = errorCode;
                        }
                    }
                    else
                    {
                        status += ERR_NISCA_ICLASS_READ;
                    }
                }
                else
                {
                    status = errorCode;
                }
            }
            else
            {
                status += ERR_NISCA_ICLASS_READ;
            }
            if (status == ERR_NISCA_UNKNOWN_ERROR)
                status = ERR_NISCA_INVALID_SECTOR_KEYS;
            return status;
        }

        /// <summary>
        /// Writes a new trailer for the sector: readKey bytes 0..5, the same four fixed access
        /// bytes as ProgramSectorKeys, and writeKey bytes 10..15. Both keys must have at least six
        /// bytes.
        /// </summary>
        private int SetAccessBits(int sector, byte[] readKey, byte[] writeKey)
        {
            uint cardNo = 0;
            byte errorCode = 0;
            int status = 0;

            byte block_number = (byte)((sector * 4) + 3);
            byte[] data = new byte[17];
            data[0] = readKey[0];
            data[1] = readKey[1];
            data[2] = readKey[2];
            data[3] = readKey[3];
            data[4] = readKey[4];
            data[5] = readKey[5];
            data[6] = 0x78;
            data[7] = 0x77;
            data[8] = 0x88;
            data[9] = 0xC1;
            data[10] = writeKey[0];
            data[11] = writeKey[1];
            data[12] = writeKey[2];
            data[13] = writeKey[3];
            data[14] = writeKey[4];
            data[15] = writeKey[5];

            GetMifareCardID(_portNumber, _baudRate, ref errorCode, ref cardNo);
            // Here the logon uses writeKey with key type 170.
            status = LogonMifare(_portNumber, _baudRate, ref errorCode, writeKey,
                170, (byte)sector);
            if (status == 0)
            {
                if (errorCode == 0)
                {
                    status = WriteMifare(_portNumber, _baudRate, ref errorCode, data, block_number);
                    // Pauses 500 ms after the trailer write, whatever its result, before the
                    // status is examined.
                    Thread.Sleep(500);
                    if (status == 0)
                    {
                        if (errorCode != 0)
                        {
                            status = errorCode;
                        }
                    }
                    else
                    {
                        // Gets the same +200 offset for a failed driver call as the other methods.
                        // The 113 remap is left to CheckTransportState, which is the caller.
                        status += ERR_NISCA_ICLASS_READ;
                    }
                }
                else
                {
                    status = errorCode;
                }
            }
            else
            {
                status += ERR_NISCA_ICLASS_READ;
            }
            return (status);
        }
    }
}
