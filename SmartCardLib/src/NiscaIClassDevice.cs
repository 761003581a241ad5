/*
 * Drives a card printer's encoding station and a card reader through two native libraries: the
 * printer SDK moves cards and reports status through a device handle, and the encoder driver sends
 * reader commands using a port number and baud rate that are passed on every call. OpenDevice
 * parses the port and baud strings into fields and opens the handle, and ReadCardSerialNumber and
 * ReadBlock then rely on that shared state. CloseDevice ejects the card, can wait for the printer
 * to report ready, and releases both the handle and the port. TestConnection runs its own open,
 * one reader command and close. Results are integer codes, and GetErrorString turns them into
 * resource strings.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using drw = System.Drawing.Printing;
using System.Threading;
using Fargo.PrinterSDK;

namespace SmartCardLib
{
    /// <summary>
    /// The base class receives the device type, while this class keeps the open printer handle and
    /// the serial port settings used by the reader calls.
    /// </summary>
    public class NiscaIClassDevice : SmartCard
    {
        #region definitions
        /// <summary>
        /// Both native libraries are read as returning zero for success, and every method here
        /// compares against this value before going on.
        /// </summary>
        public const int NISCA_OK = 0;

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
        /// Results of the open step land in the 300s because OpenDevice adds 300 to any non-zero
        /// result; for example, a failed open gives 5 + 300 = 305.
        /// </summary>
        public const int ERR_NISCA_ERROR_WINDOWSERROR = 301;

        public const int ERR_NISCA_ERROR_PRINTERNOTFOUND = 302;

        public const int ERR_NISCA_ERROR_NOTSUPPORTEDBYDRIVER = 303;

        public const int ERR_NISCA_ERROR_TIMEOUT = 309;

        public const int ERR_NISCA_ERROR_PRINTERNOTREADY = 316;

        public const int ERR_NISCA_INVALID_DEVICEHANDLE = 404;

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
        /// The negative codes come from this class rather than the hardware; ReadBlock returns
        /// ERR_NISCA_INVALID_SECTOR itself.
        /// </summary>
        public const int ERR_NISCA_NO_SMARTFRAME = -16;

        public const int ERR_NISCA_INVALID_SECTOR = -500;

        public const int ERR_NISCA_INVALID_SECTOR_KEYS = -501;

        public const ushort NISCA_SN_LEN = 4;

        public const int NISCA_DEFAULT_DEVICE = 1;

        /// <summary>
        /// CloseDevice chooses between NISCA_EJECT_NORMAL and NISCA_EJECT_REJECT_WITH_RESET
        /// depending on its ejectFlag.
        /// </summary>
        public const int NISCA_EJECT_NORMAL = 1;

        public const int NISCA_EJECT_REJECT = 2;

        public const int NISCA_EJECT_REJECT_WITH_RESET = 3;

        /// <summary>
        /// OpenDevice puts the printer into NISCA_PRINTER_DIRECT_CONTROL right after opening the
        /// handle.
        /// </summary>
        public const int NISCA_PRINTER_DIRECT_CONTROL = 1;

        public const int NISCA_PRINTER_SPOOLED = 2;

        public const int NISCA_PRINTER_READY = 1;

        public const int NISCA_PRINTER_BUSY = 2;

        public const int NISCA_PRINTER_ERROR = 4;

        /// <summary>
        /// The mask keeps the low four bits of the status word, and CloseDevice compares those bits
        /// with NISCA_PRINTER_READY.
        /// </summary>
        public const int NISCA_PRINTER_MASK = 15;

        // initialize device and open communications port
        [DllImport("NiscaSDK425.dll")]
        public extern static uint NiscaSDK_Open(Int32 nDevice, [MarshalAs(UnmanagedType.LPStr)]String pszPrinterName);

        //close printer
        [DllImport("NiscaSDK425.dll")]
        public extern static int NiscaSDK_Close(uint hDevice);

        //set printer styles
        [DllImport("NiscaSDK425.dll")]
        public extern static int NiscaSDK_PrinterSetMode(uint hDevice, Int32 nPrinterMode);

        //transfer card from hopper to encoding station
        [DllImport("NiscaSDK425.dll")]
        public extern static int NiscaSDK_EncodeTransfer(uint hDevice);

        //wait until encode station in ready state
        [DllImport("NiscaSDK425.dll")]
        public extern static int NiscaSDK_EncodeWait(uint hDevice);

        // eject card and proceed with printing
        [DllImport("NiscaSDK425.dll")]
        public extern static int NiscaSDK_EncodeEject(uint hDevice, Int32 nPosition);

        //eject contact (iclass) card and proceed with printing
        [DllImport("NiscaSDK425.dll")]
        public extern static int NiscaSDK_EncodeICEject(uint hDevice, Int32 nPosition);

        // read detailed printer status
        [DllImport("NiscaSDK425.dll")]
        public extern static int NiscaSDK_PrinterStatus(uint hDevice, ref Int32 status);

        /// <summary>
        /// Callers read the result in three layers: a non-zero return is a transport failure, a
        /// non-zero errCode is a reader error, and otherwise dataLength and the reply bytes in data
        /// decide the outcome; every caller passes 50-byte buffers.
        /// </summary>
        [DllImport("encoderdrv.dll")]
        public extern static Int16 SendIClassCommand(Int16 nPort, Int32 BaudRate, ref Byte errCode, [MarshalAs(UnmanagedType.LPArray)] Byte[] command, ref Byte dataLength, [MarshalAs(UnmanagedType.LPArray)] Byte[] data);
        /// <summary>
        /// ReadBlock decodes only data and datalength from this call and never looks at state.
        /// </summary>
        [DllImport("encoderdrv.dll")]
        public extern static Int16 GetIClassAppNo(Int16 nPort, Int32 BaudRate, ref Byte errCode, [MarshalAs(UnmanagedType.LPArray)] Byte[] data, ref Byte state, ref Byte datalength);
        /// <summary>
        /// Each session ends by calling this with _portNumber, after the printer handle is closed.
        /// </summary>
        [DllImport("encoderdrv.dll")]
        public extern static Int16 CloseCommPort(Int16 port);

        #endregion
        #region Variables

        /// <summary>
        /// These defaults hold until OpenDevice parses the port; the same values are restored when
        /// the parse fails.
        /// </summary>
        private Int16 _portNumber = 1;

        private Int32 _baudRate = 9600;

        /// <summary>
        /// Zero means no open printer. OpenDevice treats a zero return from NiscaSDK_Open as
        /// failure but still stores it here.
        /// </summary>
        private uint _handle = 0;

        #endregion

        //The constructor only passes the information up to the base constructor
        public NiscaIClassDevice(IniFileLib.SmartCardInfo.DeviceTypes type) : base(type)
        {
        }

        /// <summary>
        /// Records the printer name, port and baud, then opens the printer and sets direct control.
        /// The reader port is not opened here, since the driver receives the port and baud on each
        /// command. Returns 0 on success, or the failing result plus 300.
        /// </summary>
        public override int OpenDevice(String deviceName, String port, String baud)
        {
            int res;
            string prefix;
            int prefixLength;
            string portStr;

            DisplayStatus("OpenDevice.Text");

            _deviceName = deviceName;
            // An empty name is replaced with a fixed default before the open call.
            if (deviceName == "")
            {
                _deviceName = "NISCA";
            }

            // The port string must start with the resource prefix, and the characters after it are
            // taken as the port number; with a three-character prefix, "COM2" yields "2".
            prefix = Resources.GetString("COM.Text");
            prefixLength = prefix.Length;
            portStr = port.Substring(prefixLength, port.Length - prefixLength); // The file may have COM2

            //Check for junk data
            try
            {
                // Text that does not convert to an Int16, such as "" or "X", falls back to port 1;
                // the baud string falls back to 9600 in the same way.
                _portNumber = Convert.ToInt16(portStr);
            }
            catch (Exception)
            {
                _portNumber = 1;
            }
            try
            {
                _baudRate = Convert.ToInt32(baud);
            }
            catch (Exception)
            {
                _baudRate = 9600;
            }

            res = 0;
            _handle = NiscaSDK_Open(NISCA_DEFAULT_DEVICE, _deviceName);
            if (_handle != 0)
            {
                res = NiscaSDK_PrinterSetMode(_handle, NISCA_PRINTER_DIRECT_CONTROL);
            }
            else
            {
                // A zero handle is reported as 5, which becomes 305 below.
                res = 5;
            }

            // Successful initialization returns NISCA_OK else error
            if (res != NISCA_OK)
            {
                // Only a failed open calls CloseStatus here; after a successful open, CloseDevice
                // makes that call.
                CloseStatus();
                res += 300;
            }
            return res;
        }

        /// <summary>
        /// Ejects the card, with ejectFlag choosing reject-with-reset over a normal eject. When
        /// waitFlag is set, the printer is polled before the handle, the port and the status
        /// display are closed. The value returned is the result of NiscaSDK_Close alone, because
        /// res is reassigned later.
        /// </summary>
        public override int CloseDevice(Boolean ejectFlag, Boolean waitFlag)
        {
            int res;
            if (ejectFlag)
            {
                res = NiscaSDK_EncodeEject(_handle, NISCA_EJECT_REJECT_WITH_RESET);
            }
            else
            {
                res = NiscaSDK_EncodeEject(_handle, NISCA_EJECT_NORMAL);
            }
            if (waitFlag)
            {
                int status = 0;
                bool delay = true;
                int deflt = 0;
                // Each poll that is not ready sleeps 2 seconds, and after the 30th such poll,
                // about 60 seconds, an error box is shown and the wait ends. The close still goes
                // ahead after that.
                while (delay)
                {
                    res = NiscaSDK_PrinterStatus(_handle, ref status);
                    if ((status & NISCA_PRINTER_MASK) != NISCA_PRINTER_READY)
                    {
                        System.Threading.Thread.Sleep(2000);
                        deflt++;
                        if (deflt >= 30)
                        {
                            delay = false;
                            MessageBox.Show(Resources.GetString("WaitError.Text"),
								Resources.GetString("CCureIdError.Text"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
                    else
                    {
                        delay = false;
                    }
                }
            }

            // This replaces the eject and status results, so the caller cannot see them.
            res = NiscaSDK_Close(_handle);
			CloseCommPort(_portNumber);
            CloseStatus();
			return res;
		}

        /// <summary>
        /// Runs a self-contained session: open, send one fixed reader command, map the reply, then
        /// close the handle, port and status on both the failure and the success path.
        /// </summary>
        public override int TestConnection(String deviceName, String port, String baud)
		{
			int res;
			res = OpenDevice(deviceName, port, baud);
			if (res != 0)
			{
				NiscaSDK_Close(_handle);
				CloseCommPort(_portNumber);
				CloseStatus();
				return res;
			}

			// The command fills the first five bytes of a zeroed 50-byte buffer, and the rest of
			// the buffer stays zero.
			byte errCode = 0;
			byte datalen = 0;
			Byte[] Command = new byte[50];
			Byte[] Data = new byte[50];
			Command[0] = 0x80;
			Command[1] = 0xF2;
			Command[2] = 0x00;
			Command[3] = 0x00;
			Command[4] = 0x01;
			res = SendIClassCommand(_portNumber, _baudRate, ref errCode, Command, ref datalen, Data);
			if (res == 0)
			{
				if (errCode == 0)
				{
					// Success requires a reply of exactly three bytes whose bytes 1 and 2 are 0x90
					// and 0x00; any other three-byte reply returns ERR_NISCA_FAIL_AUTHENTICATE
					// (115).
					if (datalen == 3)
					{
						if (Data[1] == 0x90 && Data[2] == 0x00)
						{
							res = 0;
						}
						else
						{
							res = ERR_NISCA_FAIL_AUTHENTICATE;
						}
					}
					else
					{
						// For other reply lengths, the first two bytes are combined high byte
						// first; bytes 0x01 and 0x02 give 258.
						res = (Data[0] << 8) | Data[1];
					}
				}
				else
				{
					res = errCode;
				}
			}
			else
			{
				// A transport failure is offset by ERR_NISCA_ICLASS_READ, so a driver result of 3
				// becomes 203.
				res += ERR_NISCA_ICLASS_READ;
			}
			NiscaSDK_Close(_handle);
			CloseCommPort(_portNumber);
			CloseStatus();
			return res;
		}

		/// <summary>
		/// Moves a card from the hopper to the encoding station, waits for the station, and selects
		/// the card at the reader. The serial number is formed from reply bytes 1 to 8 in reverse
		/// order as 16 lowercase hex digits. cardSerialNumber is left unchanged on any failure.
		/// </summary>
		public override int ReadCardSerialNumber(ref String cardSerialNumber)
		{
			int res;

			DisplayStatus("ReadCardNum.Text");
			res = NiscaSDK_EncodeTransfer(_handle);
			if (res == NISCA_OK)
			{
				res = NiscaSDK_EncodeWait(_handle);
				// The 2-second pause runs even when EncodeWait failed, and it always comes before
				// the reader is addressed.
				Thread.Sleep(2000);
				if (res == NISCA_OK)
				{
					Byte[] data = new Byte[50];
					res = SelectCard(ref data);
					if (res == NISCA_OK)
					{
                        // Bytes 1 to 8 holding 01 through 08 give "0807060504030201"; byte 0 and
                        // the status bytes 9 and 10 are not part of the number.
                        cardSerialNumber = String.Format("{0,2:x2}{1,2:x2}{2,2:x2}{3,2:x2}{4,2:x2}{5,2:x2}{6,2:x2}{7,2:x2}",
							data[8], data[7], data[6], data[5], data[4], data[3], data[2], data[1]);
                    }
				}
			}

			if (res != NISCA_OK)
			{
				CloseStatus();
			}
			return res;
		}

		/// <summary>
		/// Reads the reader's application-number reply and keeps its last numFmtBits bits,
		/// left-aligned, in data. The result comes from GetIClassAppNo alone, and sector is used
		/// only for the range check and the status text. data must hold at least numFmtBits / 8 + 1
		/// bytes.
		/// </summary>
		public override int ReadBlock(int sector, int block, Byte[] readKey, int numFmtBits, ref Byte[] data, 
			ref int numNibbles, Boolean smartFrame, Boolean smartPIN)
		{
			Byte errCode = 0;
			Byte datalen = 0;
			Byte state = 0;
			int res;
			Byte[] iCData = new Byte[50];

			// Only zero or positive sector values get past this check; a negative sector is
			// rejected with ERR_NISCA_INVALID_SECTOR before the reader is touched.
			if (sector < 0)
			{
				return ERR_NISCA_INVALID_SECTOR;
			}

			DisplayStatus("ReadBlock.Text", sector);
			res = GetIClassAppNo(_portNumber, _baudRate, ref errCode, iCData, ref state, ref datalen);
			if (res == NISCA_OK)
			{
				UpdateStatus();
				if (errCode == 0)
				{
					// Only an 18-byte reply is decoded. Any other length with a zero errCode
					// returns ERR_NISCA_ICLASS_READ, leaving data and numNibbles unchanged.
					if (datalen == 18)
                    {
                        // With numFmtBits = 26: format = 3 and index = 18 - 4 = 14, so reply bytes
                        // 14 to 17 (32 bits) are the source.
                        int format = numFmtBits / 8;
                        int index = datalen - (format + 1);
                        if ((numFmtBits % 8) != 0)
                        {
                            // foffset is the number of leading bits dropped from those bytes. For
                            // 26 bits it is 32 - 26 = 6, and shiftr = 2.
                            int foffset = ((format + 1) * 8) - numFmtBits;
                            int shiftr = 8 - foffset;
                            Byte mask = (Byte)~(shiftr + 1);
                            for (int i = 0; i < format; i++)
                            {
                                // Each output byte is one source byte shifted left by foffset,
                                // filled with the top shiftr bits of the next byte; for 26 bits
                                // that is byte 14 << 6 combined with byte 15 >> 2.
                                iCData[i] = (Byte)(iCData[i + index] << foffset);
                                iCData[i] |= (Byte)((iCData[i + index + 1] & mask) >> shiftr);
                            }
                            // The last output byte holds the leftover low bits of the final reply
                            // byte, moved to its top; for 26 bits these are the two low bits of
                            // byte 17.
                            iCData[format] = (Byte)(iCData[index + format] << foffset);
                        }
                        else
                        {
                            // When numFmtBits is a multiple of 8, index is advanced once, so the
                            // last format reply bytes are copied in order and the final output
                            // byte is cleared.
                            index += 1;
                            for (int i = 0; i < format; i++)
                            {
                                iCData[i] = iCData[i + index];
                            }
                            iCData[format] = 0;
                        }
						// numNibbles counts only whole bytes, so 26 bits gives 6 and 32 bits gives
						// 6 as well; in the 32-bit case, format is 4 and the result is 8.
						numNibbles = format * 2;
						// format + 1 bytes are copied, including the partial or zeroed last byte.
						for (int i = 0; i < (format + 1); i++)
						{
							data[i] = iCData[i];
						}
					}
					else
						res = ERR_NISCA_ICLASS_READ;
				}
				else
				{
					// A reader error code is returned unchanged, so it can match the small codes
					// from 1 to 7 in GetErrorString.
					res = errCode;
				}
			}
			else
			{
				// A transport failure gets the same ERR_NISCA_ICLASS_READ offset as in
				// TestConnection and SelectCard.
				res += ERR_NISCA_ICLASS_READ;
			}

			if (res != NISCA_OK)
			{
				CloseStatus();
			}
			return res;
		}

        public override int WriteBlock(int sector, int block, Byte[] writeKey, Byte[] readKey, Byte[] data, 
			int numBits, Boolean smartFrame, Boolean smartPIN)
		{
			return 0;
		}

		public override int ProgramSectorKeys(int sector, Byte[] readKey, Byte[] writeKey, Byte[] newReadKey, Byte[] newWriteKey)
		{
			return 0;
		}

		public override int ReadAIDSfromMAD(Byte[] readKey, Byte[] data)
		{
			return 0;
		}

		public override int ProgramAIDToMAD(Byte[] AID, int sector, Byte[] readKey, Byte[] writeKey)
		{
			return 0;
		}

		public override string ReadFile(PCSCUtils SCReader, Byte[] AID, int fileNo, Byte[] cardMasterKey,
			Byte[] applicationMasterKey, Byte[] applicationROKey, Byte[] applicationROKeyNo, ref Byte[] data)
		{
			return "";
		}

		public override string WriteFile(PCSCUtils SCReader, Byte[] AID, int fileNo, Byte[] currentCMK, Byte[] currentAPPMK,
			Byte[] currentAPPVK, Byte[] currentOCPSK, Byte[] currentAPPVKNo, Byte[] newCMK, Byte[] newAPPMK, Byte[] newAPPVK,
			Byte[] newOCPSK, Byte[] newAPPVKNo, ref Byte[] data, Boolean formatCard, int formatLength = 0)
		{
			return "";
		}

		public override void PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			return;
		}

		/// <summary>
		/// Maps a code to a localized resource string. Several codes share one text; for example,
		/// read, write and transport failures all give TransmissionError. Codes with no case, such
		/// as offset transport results or combined reply bytes, get the UnknownError text with the
		/// number appended; for 999 that is the text followed by "999".
		/// </summary>
		public override string GetErrorString(int errNum)
		{
			string errStr = "";
			switch (errNum)
			{
				case ERR_NISCA_INVALID_BAUD:
					errStr = Resources.GetString("InvalidBaudError.Text");
					break;
				case ERR_NISCA_FAIL_WRITE_EEPROM:
					errStr = Resources.GetString("EEPROMError.Text");
					break;
				case ERR_NISCA_INVALID_COMMAND:
					errStr = Resources.GetString("UnknownCommandError.Text");
					break;
				case ERR_NISCA_FAIL_COMMUNICATE_READER:
					errStr = Resources.GetString("TransmissionError.Text");
					break;
				case ERR_NISCA_INVALID_WIEGAND_FORMAT:
					errStr = Resources.GetString("WiegandFormatError.Text");
					break;
				case ERR_NISCA_WIEGAND_PARITY_ERROR:
					errStr = Resources.GetString("WiegandParityError.Text");
					break;
				case ERR_NISCA_NO_WIEGAND_DATA:
					errStr = Resources.GetString("NoWiegandError.Text");
					break;
				case ERR_NISCA_NO_CARD:
					errStr = Resources.GetString("NoCardError.Text");
					break;
				case ERR_NISCA_FAIL_RESET_MIFARE:
					errStr = Resources.GetString("ResetError.Text");
					break;
				case ERR_NISCA_FAIL_SELECT_CARD:
					errStr = Resources.GetString("NoCardError.Text");
					break;
				case ERR_NISCA_FAIL_LOGIN:
					errStr = Resources.GetString("InvalidSectorKeysError.Text");
					break;
				case ERR_NISCA_FAIL_READ:
					errStr = Resources.GetString("TransmissionError.Text");
					break;
				case ERR_NISCA_FAIL_WRITE:
					errStr = Resources.GetString("TransmissionError.Text");
					break;
				case ERR_NISCA_FAIL_READ_AFTER_WRITE:
					errStr = Resources.GetString("TransmissionError.Text");
					break;
				case ERR_NISCA_FAIL_INCREMENT:
					errStr = Resources.GetString("IncrementError.Text");
					break;
				case ERR_NISCA_FAIL_READ_AFTER_INCREMENT:
					errStr = Resources.GetString("ReadIncrementError.Text");
					break;
				case ERR_NISCA_FAIL_DECREMENT:
					errStr = Resources.GetString("DecrementError.Text");
					break;
				case ERR_NISCA_FAIL_READ_AFTER_DECREMENT:
					errStr = Resources.GetString("ReadDecrementError.Text");
					break;
				case ERR_NISCA_FAIL_DECREMENT_EMPTY:
					errStr = Resources.GetString("DecrementEmptyError.Text");
					break;
				case ERR_NISCA_NO_VALUE_BLOCK:
					errStr = Resources.GetString("ValueBlockError.Text");
					break;
				case ERR_NISCA_UNKNOWN_COMMAND:
					errStr = Resources.GetString("UnknownCommandError.Text");
					break;
				case ERR_NISCA_FAIL_AUTHENTICATE:
					errStr = Resources.GetString("FailAuthenticationError.Text");
					break;
				case ERR_NISCA_AUTHENTICATION_KEY:
					errStr = Resources.GetString("AuthenticationError.Text");
					break;
				case ERR_NISCA_CRC:
					errStr = Resources.GetString("BadCRCError.Text");
					break;
				case ERR_NISCA_MIFARE_READ:
					errStr = Resources.GetString("TransmissionError.Text");
					break;
				case ERR_NISCA_ICLASS_READ:
					errStr = Resources.GetString("TransmissionError.Text");
					break;
				case ERR_NISCA_ICLASS_WRITE:
					errStr = Resources.GetString("TransmissionError.Text");
					break;
				case ERR_NISCA_ACK_NOT_RECEIVED:
					errStr = Resources.GetString("NoAckError.Text");
					break;
				case ERR_NISCA_ICLASS_TIMEOUT:
					errStr = Resources.GetString("IClassTimeoutError.Text");
					break;
				case ERR_NISCA_NO_ICLASS_READER:
					errStr = Resources.GetString("NoIClassError.Text");
					break;
				case ERR_NISCA_ICLASS_READER_PRESENT:
					errStr = Resources.GetString("IClassPresentError.Text");
					break;
				case ERR_NISCA_INVALID_SECTOR:
					errStr = Resources.GetString("InvalidSecBlockError.Text");
					break;
				case ERR_NISCA_INVALID_SECTOR_KEYS:
					errStr = Resources.GetString("InvalidSectorKeysError.Text");
					break;
				case ERR_NISCA_FAIL_INITIALIZE_COM:
					errStr = Resources.GetString("OpenPortError.Text");
					break;
				case ERR_NISCA_COM_NOT_INITIALIZED:
					errStr = Resources.GetString("OpenPortError.Text");
					break;
				case ERR_NISCA_FAIL_PURGE_COM:
					errStr = Resources.GetString("PurgeFailError.Text");
					break;
				case ERR_NISCA_FAIL_SEND_COMMAND:
					errStr = Resources.GetString("SendCommandError.Text");
					break;
				case ERR_NISCA_FAIL_RECEIVE_DATA:
					errStr = Resources.GetString("ReceiveDataError.Text");
					break;
				case ERR_NISCA_INVALID_REPLY:
					errStr = Resources.GetString("ReplyError.Text");
					break;
				case ERR_NISCA_RECEIVED_WRONG_FOOTER:
					errStr = Resources.GetString("WrongFooterError.Text");
					break;
				case ERR_NISCA_RECEIVED_WRONG_HEADER:
					errStr = Resources.GetString("WrongHeaderError.Text");
					break;
				case ERR_NISCA_CRC_MISMATCH:
					errStr = Resources.GetString("BadCRCError.Text");
					break;
				case ERR_NISCA_NO_DATA_RETURN:
					errStr = Resources.GetString("NoDataReturnError.Text");
					break;
				case ERR_NISCA_INVALID_PARAMETER:
					errStr = Resources.GetString("InvalidParamError.Text");
					break;
				case ERR_NISCA_INVALID_COM_PORT:
					errStr = Resources.GetString("UnknownPortError.Text");
					break;
				case ERR_NISCA_INVALID_BAUD_RATE:
					errStr = Resources.GetString("InvalidBaudError.Text");
					break;
				case ERR_NISCA_INVALID_PARITY:
					errStr = Resources.GetString("BadParityError.Text");
					break;
				case ERR_NISCA_INVALID_DATA_BIT:
					errStr = Resources.GetString("BadDataBitError.Text");
					break;
				case ERR_NISCA_INVALID_STOP_BIT:
					errStr = Resources.GetString("BadStopBitError.Text");
					break;
				case ERR_NISCA_ERROR_WINDOWSERROR:
					errStr = Resources.GetString("WindowsError.Text");
					break;
				case ERR_NISCA_ERROR_PRINTERNOTFOUND:
					errStr = Resources.GetString("PrinterNotFoundError.Text");
					break;
				case ERR_NISCA_ERROR_NOTSUPPORTEDBYDRIVER:
					errStr = Resources.GetString("NotSupportedError.Text");
					break;
				case ERR_NISCA_ERROR_TIMEOUT:
					errStr = Resources.GetString("TimeOutError.Text");
					break;
				case ERR_NISCA_ERROR_PRINTERNOTREADY:
					errStr = Resources.GetString("PrinterNotReadyError.Text");
					break;
				case ERR_NISCA_INVALID_DEVICEHANDLE:
					errStr = Resources.GetString("DeviceHandleError.Text");
					break;
				case ERR_NISCA_NO_SMARTFRAME:
					errStr = Resources.GetString("NoSmartFrameError.Text");
					break;
				// This branch appends the decimal value of errNum directly to the resource text,
				// with no separator.
				default:
					errStr = Resources.GetString("UnknownError.Text");
					errStr += errNum;
					break;
			}
			return errStr;
		}

		/// <summary>
		/// Sends a fixed five-byte select command and writes the reply into the caller's buffer,
		/// which must be large enough for it; ReadCardSerialNumber passes 50 bytes. On success the
		/// buffer holds the 11-byte reply, and the caller reads its serial number from bytes 1 to
		/// 8.
		/// </summary>
		private int SelectCard(ref Byte[] data)
		{
			Byte errCode = 0;
			Byte datalen = 0;
			Byte[] Command = new byte[50];

			Command[0] = 0x80;
			Command[1] = 0xA4;
			Command[2] = 0x00;
			Command[3] = 0x0A;
			Command[4] = 0x09;
			int res = SendIClassCommand(_portNumber, _baudRate, ref errCode, Command, ref datalen, data);
			if (res == 0)
			{
				if (errCode == 0)
				{
					// Success requires exactly 11 bytes ending in 0x90 and 0x00 at bytes 9 and 10;
					// any other 11-byte reply gives ERR_NISCA_FAIL_AUTHENTICATE.
					if (datalen == 11)
					{
						if (data[9] == 0x90 && data[10] == 0x00)
						{
							res = 0;
						}
						else
						{
							res = ERR_NISCA_FAIL_AUTHENTICATE;
						}
					}
					else
					{
						// For other reply lengths, the first two reply bytes are combined high
						// byte first, as in TestConnection.
						res = (data[0] << 8) | data[1];
					}
				}
				else
				{
					res = errCode;
				}
			}
			else
			{
				// A transport failure is offset by ERR_NISCA_ICLASS_READ, so a driver result of 2
				// becomes 202.
				res += ERR_NISCA_ICLASS_READ;
			}
			return res;
		}
	}
}
