/*
 * Drives a card printer through MagAPI to move a card to its contactless station, then reads and
 * writes MIFARE Classic blocks through a PCSC wrapper and a native authentication entry point.
 * OpenDevice must run first: it opens the MagAPI status session in hSession, feeds the card and
 * creates _pcsc, which every card method then uses. ReadCardSerialNumber is the only method here
 * that calls Connect on the reader. ReadBlock and WriteBlock authenticate the target block before
 * each transfer and can optionally decode or encode PIN or frame formats. CloseDevice disconnects,
 * ejects the card and ends the session, and GetErrorString turns the mixed class, PC/SC and
 * status-word codes back into text.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using SDKsHelpS3Class;
using SDKsHelpS78Class;
using MagAPIShim;
using IniFileLib;
namespace SmartCardLib
{
    /// <summary>
    /// Returns plain ints that may be FARGO_OK, one of the class codes below, a raw native status,
    /// or an unmapped card status word, so callers should only interpret them through
    /// GetErrorString.
    /// </summary>
    public class MagicCardMifarePCSCDevice : SmartCard
 {
        //Fargo function error codes
        new public const int MIFARE_KEY_INPUT = 0;
        public const int FARGO_OK = 0;

        //Specific errors for this class
        public const int ERR_NO_PCSC_CLASS = 0x1101;
        public const int ERR_FARGO_INVALID_CSN_LENGTH = 0x1103;
        public const int ERR_FARGO_INVALID_SECTOR = 0x1105;
        public const int ERR_FARGO_INVALID_SMARTPIN = 0x1107;
        public const int ERR_FARGO_SMARTPIN_TOOLONG = 0x1109;
        public const int ERR_FARGO_SMARTFRAME_TOOLONG = 0x1111;
        /// <summary>
        /// Its text is whatever _exceptionMessage holds, so it only means something right after the
        /// call that caught the exception.
        /// </summary>
        public const int ERR_FARGO_EXCEPTION = 0x0100;
        public const int ERR_FARGO_INVALID_KEY = 0x6F7;


        //************** PCSC processing ***********************************
        [DllImport("scardsyn.dll", SetLastError = true)]
        internal static extern uint SCardCLMifareStdAuthent(uint hCard, uint blockNumber, byte authenticationMode, byte accessType, byte keyNumber, byte[] key, uint keyLength);
        /// <summary>
        /// ReadBlock treats the length it gets back as a bit count: it derives nibbles as length/4
        /// and bytes as length/8 rounded up.
        /// </summary>
        [DllImport("Cpsmlib.Dll")]
        public static extern int deFromSmartFrame(ref byte length, [MarshalAs(UnmanagedType.LPArray)] byte[] smartFrame, [MarshalAs(UnmanagedType.LPArray)] byte[] data);
        /// <summary>
        /// Takes the bit count as a single byte; WriteBlock treats a uint.MaxValue result, which is
        /// -1 from the int return, as "data too long".
        /// </summary>
        [DllImport("Cpsmlib.Dll")]
        public static extern int deToSmartFrame(byte length, [MarshalAs(UnmanagedType.LPArray)] byte[] data, [MarshalAs(UnmanagedType.LPArray)] byte[] smartFrame);

        /// <summary>
        /// Created in OpenDevice and set back to null in CloseDevice. ReadBlock, WriteBlock and the
        /// trailer helpers dereference _pcsc.hCard with no null check, so they must run between
        /// those two calls.
        /// </summary>
        private PCSC _pcsc = null;

        /// <summary>
        /// Reset at the start of OpenDevice, CloseDevice and ReadCardSerialNumber, and filled only
        /// when a MagAPI call throws.
        /// </summary>
        private string _exceptionMessage = "";
      
        //Data members
        private IntPtr hSession;
        /// <summary>
        /// Device context taken from the printer's measurement graphics and passed to
        /// EnableStatusReporting; hSession above receives the session handle that every later
        /// MagAPI call uses.
        /// </summary>
        private IntPtr hDC;

        /// <summary>
        /// Replaced in OpenDevice by the dialog's own settings object.
        /// </summary>
        private PrinterSettings ps;
        /// <summary>
        /// Holds the last MagAPI result. HandleError reads this field instead of taking a
        /// parameter, so it must be assigned just before HandleError is called.
        /// </summary>
        private MagAPI.Return APIResult;

        /// <summary>
        /// Copied into the print dialog's settings in OpenDevice to select the printer that is
        /// opened.
        /// </summary>
        public string m_strPrName;

        /// <summary>
        /// Only stores the printer name and zeroed handles; no printer or reader is touched until
        /// OpenDevice.
        /// </summary>
        public MagicCardMifarePCSCDevice(SmartCardInfo.DeviceTypes type, string strPName)
            : base(type)
        {
            this.m_strPrName = string.Empty;
            this.m_strPrName = strPName;
            hSession = new IntPtr(0);
            hDC = new IntPtr(0);
            ps = new PrinterSettings();
        }

        // Handle any API Errors
        private void HandleError()
        {
            // Shows a modal message box that blocks until it is dismissed. Callers still return
            // their own status code afterwards.
            MagAPI.Return result = APIResult;
            switch (result)
            {
                case MagAPI.Return.LocalCommInUse: // -10
                    MessageBox.Show("MAGICARD_LOCALCOMM_IN_USE");
                    break;
                case MagAPI.Return.RemoteCommInUse: // -9
                    MessageBox.Show("MAGICARD_REMOTECOMM_IN_USE");
                    break;
                case MagAPI.Return.SpoolerNotEmpty: // -8
                    MessageBox.Show("MAGICARD_SPOOLER_NOT_EMPTY");
                    break;
                case MagAPI.Return.LocalCommError: // -7
                    MessageBox.Show("MAGICARD_LOCALCOMM_ERROR");
                    break;
                case MagAPI.Return.RemoteCommError: // -6
                    MessageBox.Show("MAGICARD_REMOTECOMM_ERROR");
                    break;
                case MagAPI.Return.OpenPrinterError: // -5
                    MessageBox.Show("MAGICARD_OPENPRINTER_ERROR");
                    break;
                case MagAPI.Return.DriverNotCompliant: //-4
                    MessageBox.Show("MAGICARD_DRIVER_NOTCOMPLIANT");
                    break;
                case MagAPI.Return.PrinterError: // -3
                    MessageBox.Show("MAGICARD_PRINTER_ERROR");
                    break;
                case MagAPI.Return.Error:      // -2
                    MessageBox.Show("MAGICARD_ERROR");
                    break;
                case MagAPI.Return.Timeout:    // -1
                    MessageBox.Show("MAGICARD_TIMEOUT");
                    break;
                default:
                    // Any result without a case is shown as its numeric value through the D
                    // format.
                    MessageBox.Show(string.Format("Unknown API Error - {0:D}", APIResult));
                    break;
            }
        }

        /// <summary>
        /// A failed wait is only shown to the user; APIResult keeps the failure, but OpenDevice
        /// does not change its return value.
        /// </summary>
        private void WaitForPrinterToFinish()
        {
            APIResult = MagAPI.WaitForPrinter(hSession);
            if (APIResult != MagAPI.Return.Success)
            {
                HandleError();
            }
        }

        /// <summary>
        /// Returns true only for Success. Error shows a message and returns false, and any other
        /// value returns false without a message.
        /// </summary>
        private bool RioPrinter()
        {
            APIResult = MagAPI.GetPrinterType(hSession);
            if (APIResult == MagAPI.Return.Error)
            {
                HandleError();
                return false;
            }
            return (APIResult == MagAPI.Return.Success);
        }

        /// <summary>
        /// The order matters: status reporting has to be enabled to get hSession, hSession is
        /// needed to feed the card, and the PCSC object is created only after the feed succeeds.
        /// Both MagAPI failure checks return early, skipping CloseStatus.
        /// </summary>
        public override int OpenDevice(string deviceName, string port, string baud)
        {
 
            DisplayStatus("OpenDevice.Text");
            _deviceName = deviceName;
            // An empty name is replaced by a fixed default device name.
            if (deviceName == "")
            {
                _deviceName = "HDP5000 Card Printer";
            }
            _port = port;
            _exceptionMessage = "";

           int pcscStatus = FARGO_OK;
           UpdateStatus();

            //Open connection to printer.
            PrintDialog pdlg = new PrintDialog();
            if (pdlg != null)
            {
                // ps and pdlg.PrinterSettings are the same object, so the next line also renames
                // ps. This has to happen before CreateMeasurementGraphics so the context belongs
                // to the chosen printer.
                ps = pdlg.PrinterSettings;
                pdlg.PrinterSettings.PrinterName = m_strPrName;

               Graphics magcard = ps.CreateMeasurementGraphics();
               hDC = magcard.GetHdc();
                try
                {
                    // If this throws, pcscStatus is set to ERR_FARGO_EXCEPTION and APIResult keeps
                    // its previous value, which the next check then tests.
                    APIResult = MagAPI.EnableStatusReporting(hDC, out hSession, MagAPI.Config.Normal);
                }
                catch (System.Exception e)
                {
                    _exceptionMessage = e.Message;
                    pcscStatus = ERR_FARGO_EXCEPTION;
                }
                if (APIResult != MagAPI.Return.Success)
                {
                    HandleError();
                    pcscStatus = ERR_FARGO_EXCEPTION;
                    return pcscStatus; ;
                }

                // feed card into position
                APIResult = MagAPI.FeedCard(hSession, MagAPI.FeedMode.Contactless, 0);
                // The card has to be in the contactless position before the reader can reach it;
                // on failure the method returns and _pcsc stays null.
                if (APIResult != MagAPI.Return.Success)
                {
                    HandleError();
                    pcscStatus = ERR_FARGO_EXCEPTION;
                    return pcscStatus;
                }

                // Blocks until the printer reports the feed is finished, so the card is in place
                // before the reader is used.
                WaitForPrinterToFinish();
   
            }

            UpdateStatus();


            // Mifare .decck file is set up for readers/writers.  Hence, device type can only be reader here.
            if (pcscStatus == FARGO_OK)
            {
                // Runs only if nothing above set an error, so a caught exception leaves _pcsc
                // null.
                _pcsc = new PCSC(Resources);
                if (_pcsc == null)
                {
                    pcscStatus = ERR_NO_PCSC_CLASS;
                }
            }

            CloseStatus();
            return pcscStatus;
        }

        /// <summary>
        /// Always returns FARGO_OK, whatever the disconnect or eject outcome. MagAPI exceptions are
        /// caught into _exceptionMessage, and the eject and session shutdown run even when _pcsc is
        /// already null.
        /// </summary>
        public override int CloseDevice(bool ejectFlag, bool waitFlag)
        {
            int pcscStatus = FARGO_OK;

            _exceptionMessage = "";
            if (_pcsc != null)
            {
                // ejectFlag is passed straight to the reader's Disconnect.
                pcscStatus = (int)_pcsc.Disconnect(ejectFlag);
                _pcsc = null;
            }

            try
            {
                MagAPI.EjectCard(hSession);
                MagAPI.DisableStatusReporting(hSession);
            }
            catch (System.Exception e)
            {
                _exceptionMessage = e.Message;
            }
            if (waitFlag)
            {

                // Only a Writer-type device with waitFlag set sleeps, and it blocks the calling
                // thread for 45000 ms.
                if (this.Type == SmartCardInfo.DeviceTypes.Writer)
                {
                    // wait about 45 seconds        
                    System.Threading.Thread.Sleep(45000);
                }
            }
            CloseStatus();
            return FARGO_OK;
        }


        /// <summary>
        /// Reports success without contacting the printer or the reader.
        /// </summary>
        public override int TestConnection(string deviceName, string port, string baud)
        {
            return FARGO_OK;
        }
        /// <summary>
        /// Connects to the reader on _port and formats the UID as lowercase hex. It disconnects
        /// without eject on any failure after a successful connect, but a failed connect returns
        /// its code directly.
        /// </summary>
        public override int ReadCardSerialNumber(ref string cardSerialNumber)
        {
            int fargoStatus = FARGO_OK;
            byte[] CardData = null;
            uint pcscStatus = 0;

            _exceptionMessage = "";
   
                pcscStatus = _pcsc.Connect(_port);
                if (pcscStatus == 0)
                {
                    // On return, fargoStatus holds the number of UID bytes, not a status.
                    pcscStatus = _pcsc.GetUID(ref CardData, ref fargoStatus);   // get Serial number from card, should be 4 or 7 bytes returned. fargoStatus will contain # of bytes returned

                    // 0x9000 is the ISO 7816 success status word.
                    if (pcscStatus == 0x9000)
                    {
                        // The UID bytes are printed last to first, two hex digits each. For
                        // example, bytes 01 02 03 04 give "04030201". Lengths of 4, 7 or 10 are
                        // accepted; any other length gives ERR_FARGO_INVALID_CSN_LENGTH.
                        pcscStatus = 0;   // change internal PCSC error code to indicate it's OK to continue.

                        // format serial number into a string
                        if (fargoStatus == 4)
                            cardSerialNumber = String.Format("{0,2:x2}{1,2:x2}{2,2:x2}{3,2:x2}", CardData[3], CardData[2], CardData[1], CardData[0]);
                        else if (fargoStatus == 7)
                            cardSerialNumber = String.Format("{0,2:x2}{1,2:x2}{2,2:x2}{3,2:x2}{4,2:x2}{5,2:x2}{6,2:x2}", CardData[6], CardData[5], CardData[4],
                                 CardData[3], CardData[2], CardData[1], CardData[0]);
                        else if (fargoStatus == 10)
                            cardSerialNumber = String.Format("{0,2:x2}{1,2:x2}{2,2:x2}{3,2:x2}{4,2:x2}{5,2:x2}{6,2:x2}{7,2:x2}{8,2:x2}{9,2:x2}",
                                CardData[9], CardData[8], CardData[7], CardData[6], CardData[5], CardData[4],
                                 CardData[3], CardData[2], CardData[1], CardData[0]);
                        else
                            pcscStatus = ERR_FARGO_INVALID_CSN_LENGTH;
                    }
                    // Reached by a bad UID length or any non-9000 status from GetUID; that status
                    // is what the method returns.
                    if (pcscStatus != 0)
                        _pcsc.Disconnect(false);
                }

                return (int)pcscStatus;
        }


        /// <summary>
        /// Authenticates the block with key A using readKey, then reads 16 bytes into data. The
        /// result is post-processed as a PIN (block 1 only), as a frame, or left raw. CloseStatus
        /// runs only on the failure paths.
        /// </summary>
        public override int ReadBlock(int sector, int block, byte[] readKey, int numFmtBits, ref byte[] data, ref int numNibbles, bool smartFrame, bool smartPIN)
        {
            int fargoStatus = FARGO_OK;

            DisplayStatus("ReadBlock.Text", sector);

            // Four blocks per sector are assumed. For example, sector 2 block 1 gives absolute
            // block 9.
            uint absoluteBlock = (uint)sector * 4 + (uint)block;
            // 0x60 selects MIFARE key A authentication; readKey must hold at least the 6 key bytes
            // given by keyLength.
            uint pcscStatus = SCardCLMifareStdAuthent(_pcsc.hCard, blockNumber: absoluteBlock, authenticationMode: 0x60, accessType: 0x00, keyNumber: 0x00, key: readKey, keyLength: 0x06);

            UpdateStatus();
            if (pcscStatus == 0)
            {
                // The block number is cast to byte, and 0x10 asks for one full 16-byte block.
                pcscStatus = _pcsc.ReadBinary((byte)(absoluteBlock), 0x10, ref data, ref fargoStatus);

                if (pcscStatus == 0x9000)
                {
                    pcscStatus = FARGO_OK;
                    // PIN handling takes priority over smartFrame, but only for block 1; other
                    // blocks with smartPIN set fall through to the frame or raw branches.
                    if (((smartPIN) && (block == 1)))
                    {
                        byte[] pin = new byte[17];
                        // numNibbles comes back from DecodePIN as the number of PIN bytes to copy
                        // and is doubled afterwards. For example, 4 copies pin[0..3] and reports 8
                        // nibbles.
                        pcscStatus = (uint)DecodePIN(data, ref numNibbles, ref pin);
                        if (pcscStatus == FARGO_OK)
                        {
                            for (int i = 0; i < numNibbles; i++)
                            {
                                data[i] = pin[i];
                            }
                            numNibbles *= 2;
                        }
                        else
                        {
                            pcscStatus = ERR_FARGO_INVALID_SMARTPIN;
                        }
                    }
                    else if (smartFrame)
                    {
                        // Here length is a bit count. For example, 26 bits give numNibbles 6
                        // (26/4) and numBytes 4 (26/8 = 3, plus 1 for the 2 leftover bits).
                        byte length = 0;
                        byte[] data1 = new byte[17];
                        pcscStatus = (uint)deFromSmartFrame(ref length, data, data1);
                        if (pcscStatus == FARGO_OK)
                        {
                            numNibbles = length / 4;
                            int numBytes;
                            if (((length % 8) == 0))
                                numBytes = length / 8;
                            else
                                numBytes = (length / 8) + 1;
                            for (int i = 0; i < numBytes; i++)
                            {
                                data[i] = data1[i];
                            }
                        }
                    }
                    else
                    {
                        // A raw block is reported as 32 hex digits, the full 16 bytes.
                        numNibbles = 32;
                    }
                }
                else
                {
                    // A non-9000 read returns that raw status word, not FARGO_OK or a class code.
                    CloseStatus();
                }
            }
            else
            {
                CloseStatus();
            }

            return (int)pcscStatus;
        }


        /// <summary>
        /// First makes sure the sector trailer is out of its transport state, then authenticates
        /// with key B using writeKey and writes 16 bytes as a PIN (block 1 only), a frame, or raw
        /// data. A 0x9000 status is mapped to FARGO_OK.
        /// </summary>
        public override int WriteBlock(int sector, int block, byte[] writeKey, byte[] readKey, byte[] data, int numBits, bool smartFrame, bool smartPIN)
        {
            DisplayStatus("WriteBlock.Text", sector);

            // Continues only on 0x9000: either the trailer already had non-transport access bytes,
            // or SetAccessBits rewrote it. A failed authentication or read in the check returns
            // that status here.
            uint pcscStatus = CheckTransportState(sector, readKey, writeKey);
            if (pcscStatus != 0x9000)
            {
                CloseStatus();
                return (int)pcscStatus;
            }

            uint absoluteBlock = (uint)sector * 4 + (uint)block;
            // 0x61 selects MIFARE key B authentication, so writeKey must match the sector's key B.
            pcscStatus = SCardCLMifareStdAuthent(_pcsc.hCard, blockNumber: absoluteBlock, authenticationMode: 0x61, accessType: 0x00, keyNumber: 0x00, key: writeKey, keyLength: 0x06);
            if (pcscStatus == 0)
            {
                int fargoStatus = FARGO_OK;

                UpdateStatus();
                // Add processing for smartPIN, SmartFrame 
                if (((smartPIN) && (block == 1)))
                {
                    byte[] pin = new byte[17];
                    // numBits rounded up to whole bytes is passed as the PIN length, so any
                    // remainder bits are kept.
                    pcscStatus = (uint)EncodePIN(data, (numBits + 7) / 8, ref pin);
                    // Any EncodePIN failure is reported as the PIN being too long.
                    if (pcscStatus == FARGO_OK)
                    {
                        pcscStatus = _pcsc.WriteBinary((byte)(absoluteBlock), 0x10, pin, ref fargoStatus);
                    }
                    else
                    {
                        pcscStatus = ERR_FARGO_SMARTPIN_TOOLONG;
                    }
                }
                else if (smartFrame)
                {
                    byte[] data1 = new byte[17];
                    // numBits is cast to byte, so only values 0–255 reach the encoder unchanged.
                    pcscStatus = (uint)deToSmartFrame((byte)numBits, data, data1);
                    if (pcscStatus == FARGO_OK)
                    {
                        pcscStatus = _pcsc.WriteBinary((byte)(absoluteBlock), 0x10, data1, ref fargoStatus)
                        ;
                    }
                    else if (pcscStatus == uint.MaxValue)
                    {
                        // Other non-zero encoder results are returned as they are.
                        pcscStatus = ERR_FARGO_SMARTFRAME_TOOLONG;
                    }

                }
                else
                {
                    pcscStatus = _pcsc.WriteBinary((byte)(absoluteBlock), 0x10, data, ref fargoStatus);
                }
            }
            else
            {
                // Only an authentication failure closes the status display here.
                CloseStatus();
            }

            // A write status word other than 0x9000 is returned raw.
            if (pcscStatus == 0x9000)
            {
                pcscStatus = FARGO_OK;
            }

            return (int)pcscStatus;
        }


        /// <summary>
        /// Passes straight through, including its return code.
        /// </summary>
        public override int ProgramSectorKeys(int sector, byte[] readKey, byte[] writeKey, byte[] newReadKey, byte[] newWriteKey)
        {
            return WriteMifareKeys(sector, readKey, writeKey, newReadKey, newWriteKey);
        }


        // Read AID's for the 1K card
        public override int ReadAIDSfromMAD(byte[] readKey, byte[] data)
        {
            return ReadMifareAIDS(readKey, data);
        }


        // Program the AID for a file in the 1k Application Directory
        // Application Directory sector must be 0 to 14
        public override int ProgramAIDToMAD(byte[] AID, int sector, byte[] readKey, byte[] writeKey)
        {
            // The helper's result 1 is reported as an invalid sector; every other value is
            // returned unchanged.
            int results = WriteMifareAIDS(AID, sector, readKey, writeKey);
            if (results == 1)
            {
                results = ERR_FARGO_INVALID_SECTOR;
            }
            return results;
        }


        // Not implemented for Mifare
        public override string ReadFile(PCSCUtils SCReader, byte[] AID, int fileNo, byte[] cardMasterKey, byte[] applicationMasterKey, byte[] applicationROKey, byte[] applicationROKeyNo, ref byte[] data)
        {
            // Always returns an empty string and leaves data untouched.
            return ("");
        }


        // Not implemented for Mifare
        public override string WriteFile(PCSCUtils SCReader, byte[] AID, int fileNo, byte[] currentCMK, byte[] currentAPPMK, byte[] currentAPPVK, byte[] currentOCPSK, byte[] currentAPPVKNo, byte[] newCMK, byte[] newAPPMK, byte[] newAPPVK, byte[] newOCPSK, byte[] newAPPVKNo, ref byte[] data, bool formatCard ,int formatLength=0 )
        {
            // Always returns an empty string without writing anything.
            return("");
        }

        /// <summary>
        /// Card work here goes through the reader, so no page is drawn.
        /// </summary>
        public override void PrintPage(object sender, PrintPageEventArgs e)
        {
            //do nothing
        }


        /// <summary>
        /// Class codes map to resource strings, and ERR_FARGO_EXCEPTION maps to the last caught
        /// exception message.
        /// </summary>
        public override string GetErrorString(int errNum)
        {
            string message = "";
            switch ((errNum))
            {
                case ERR_FARGO_EXCEPTION:
                    message = _exceptionMessage;
                    break;
                case ERR_FARGO_INVALID_KEY:
                    message = Resources.GetString("InvalidSectorKeysError.Text");
                    break;
                case ERR_NO_PCSC_CLASS:
                    message = Resources.GetString("NoPCSCClassError.Text");
                    break;
                case ERR_FARGO_INVALID_CSN_LENGTH:
                    message = Resources.GetString("CSNLengthError.Text");
                    break;
                case ERR_FARGO_INVALID_SECTOR:
                    message = Resources.GetString("InvalidSecBlockError.Text");
                    break;
                case ERR_FARGO_INVALID_SMARTPIN:
                    message = Resources.GetString("SmartPinInvalid.Text");
                    break;
                case ERR_FARGO_SMARTPIN_TOOLONG:
                    message = Resources.GetString("SmartPinToLong.Text");
                    break;
                case ERR_FARGO_SMARTFRAME_TOOLONG:
                    message = Resources.GetString("SmartFrameDataToLong.Text");
                    break;
                // When _pcsc is null, such as before OpenDevice or after CloseDevice, a temporary
                // PCSC object is built just to look up the text.
                default:
                    // All others are PC/SC errors
                    message = (_pcsc ?? new PCSC(Resources)).GetErrorString(errNum);
                    break;
            }
            return (message);
        }

        /// <summary>
        /// Authenticates the sector trailer with key A and reads it. If access bytes 6–8 are FF 07
        /// 80, the MIFARE Classic transport configuration, the trailer is rewritten. The result is
        /// 0x9000 when no rewrite was needed, the SetAccessBits status after a rewrite, or the
        /// first failing status.
        /// </summary>
        uint CheckTransportState(int sector, byte[] readKey, byte[] writeKey)
        {
            // The trailer is the fourth block of the sector. For example, sector 1 gives block 7.
            uint trailerBlock = ((uint)sector * 4) + 3;

            uint pcscStatus = SCardCLMifareStdAuthent(_pcsc.hCard, blockNumber: trailerBlock, authenticationMode: 0x60, accessType: 0x00, keyNumber: 0x00, key: readKey, keyLength: 0x06);
            if (pcscStatus == 0)
            {
                int fargoStatus = FARGO_OK;
                byte[] data = null;
                pcscStatus = _pcsc.ReadBinary((byte)(trailerBlock), 0x10, ref data, ref fargoStatus);
                if (pcscStatus == 0x9000)
                {
                    if (data[6] == 0xff && data[7] == 0x07 && data[8] == 0x80)
                    {
                        pcscStatus = SetAccessBits(sector, readKey, writeKey);
                    }
                }
            }
            return (pcscStatus);
        }

        /// <summary>
        /// Builds a 16-byte trailer with key A set to readKey, access bytes 6–9 set to fixed
        /// values, and key B set to writeKey. It writes the trailer using the authentication
        /// CheckTransportState just made on that block, so it must only be called from there.
        /// </summary>
        uint SetAccessBits(int sector, byte[] readKey, byte[] writeKey)
        {
            int fargoStatus = FARGO_OK;
            byte[] data = new byte[17];
            // Cast to byte, so sectors up to 63 keep the correct block number.
            byte trailerBlock = (byte)((sector * 4) + 3);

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

            // The raw status word is returned; WriteBlock only continues when it is 0x9000.
            uint pcscStatus = _pcsc.WriteBinary(trailerBlock, 0x10, data, ref fargoStatus);
            return pcscStatus;
        }

    }
}
