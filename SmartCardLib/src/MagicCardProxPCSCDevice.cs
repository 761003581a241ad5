/*
 * Runs the same MagAPI printer session as the MIFARE class to bring a card to the contactless
 * station, but for 125 kHz proximity cards, where the only readable data is the reader's ATR.
 * ReadBlock unpacks a right-aligned bit field from that ATR into left-aligned bytes. WriteBlock
 * succeeds without writing, and the key and application directory methods return
 * ERR_FARGO_INVALID_OPERATION. OpenDevice must precede any card call because it creates _pcsc, and
 * CloseDevice ejects the card and releases the session.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using SDKsHelpS3Class;
using SDKsHelpS78Class;
using IniFileLib;
using MagAPIShim;
using SmartCardLib;

namespace SmartCardLib
{
    /// <summary>
    /// Return codes mix class constants with raw reader statuses, and GetErrorString separates
    /// them.
    /// </summary>
    public class MagicCardProxPCSCDevice : SmartCard
 {
        //Fargo function error codes
        public const int FARGO_OK = 0;

        //Specific errors for this class
        public const int ERR_NO_PCSC_CLASS = 0x1101;
        public const int ERR_FARGO_INVALID_CSN_LENGTH = 0x1103;
        /// <summary>
        /// Returned by every key and application directory operation, which these cards do not
        /// support.
        /// </summary>
        public const int ERR_FARGO_INVALID_OPERATION = 0x1120;
        public const int ERR_FARGO_EXCEPTION = 0x0100;
    
        //Prox data members
        public string m_strPrName;
        /// <summary>
        /// Filled by EnableStatusReporting in OpenDevice and used by every later MagAPI call,
        /// including eject and disable in CloseDevice.
        /// </summary>
        private IntPtr hSession;
        /// <summary>
        /// Device context of the printer's measurement graphics, used only to open the status
        /// session.
        /// </summary>
        private IntPtr hDC;

        private PrinterSettings ps;
        /// <summary>
        /// Last MagAPI result. HandleError reads this field, so it must be assigned just before
        /// HandleError is called.
        /// </summary>
        private MagAPI.Return APIResult;


        //************** PCSC processing ***********************************

        private PCSC _pcsc = null;

        /// <summary>
        /// Set only when a MagAPI call throws, and returned as the text for ERR_FARGO_EXCEPTION.
        /// </summary>
        private string _exceptionMessage = "";

        /// <summary>
        /// Stores the printer name and zeroed handles; nothing is opened until OpenDevice.
        /// </summary>
        public MagicCardProxPCSCDevice(SmartCardInfo.DeviceTypes type, string strPName)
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
            // Shows a modal box and returns nothing; callers decide the status code themselves.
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
                    MessageBox.Show(string.Format("Unknown API Error - {0:D}", APIResult));
                    break;
            }
        }

        private void WaitForPrinterToFinish()
        {
            APIResult = MagAPI.WaitForPrinter(hSession);
            if (APIResult != MagAPI.Return.Success)
            {
                HandleError();
            }
        }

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
        /// Same sequence as the MIFARE version, except that the feed and wait sit outside the
        /// dialog block, so they run with whatever hSession holds at that point.
        /// </summary>
        public override int OpenDevice(string deviceName, string port, string baud)
        {

            DisplayStatus("OpenDevice.Text");
           
            _deviceName = deviceName;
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
                ps = pdlg.PrinterSettings;
                // ps is the same object as pdlg.PrinterSettings, so the name has to be set before
                // CreateMeasurementGraphics to target that printer.
                pdlg.PrinterSettings.PrinterName = m_strPrName;

                Graphics magcard = ps.CreateMeasurementGraphics();
                hDC = magcard.GetHdc();
                try
                {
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
                    return pcscStatus;
                }
            }

            // feed card into position
            APIResult = MagAPI.FeedCard(hSession, MagAPI.FeedMode.Contactless, 0);
            // A failed feed returns early without creating _pcsc or calling CloseStatus.
            if (APIResult != MagAPI.Return.Success)
            {
                HandleError();
                pcscStatus = ERR_FARGO_EXCEPTION;
                return pcscStatus;
            }
      
                // Errors here are only shown to the user and do not change pcscStatus.
                WaitForPrinterToFinish();
     
            UpdateStatus();

            // Prox .decck file is set up for readers/writers.  Hence, device type can only be reader here.
            if (pcscStatus == FARGO_OK)
            {
                // Skipped when the status-reporting call threw, leaving _pcsc null.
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
        /// Always returns FARGO_OK. Disconnect runs first, then eject and disable even without a
        /// PCSC object, with MagAPI exceptions caught into _exceptionMessage.
        /// </summary>
        public override int CloseDevice(bool ejectFlag, bool waitFlag)
        {
            int pcscStatus = FARGO_OK;


            _exceptionMessage = "";
            if (_pcsc != null)
            {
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

                // Only a Writer with waitFlag set sleeps, and it blocks the calling thread for
                // 90000 ms.
                if (this.Type == SmartCardInfo.DeviceTypes.Writer)
                {
                    // wait about 90 seconds        
                    System.Threading.Thread.Sleep(90000);
                }
            }
            CloseStatus();
            return FARGO_OK;
        }


        /// <summary>
        /// Reports success without contacting any device.
        /// </summary>
        public override int TestConnection(string deviceName, string port, string baud)
        {
            return FARGO_OK;
        }


        public override int ReadCardSerialNumber(ref string cardSerialNumber)
        {
            uint pcscStatus = 0;

            _exceptionMessage = "";


            if (pcscStatus == 0)
            {
                // Connect must succeed before GetATR in ReadBlock can return the card data; a
                // failure code is returned unchanged and cardSerialNumber is left as it was.
                pcscStatus = _pcsc.Connect(_port);
                if (pcscStatus == 0)
                {
                    // PCSC does not return a serial number for 125K cards.
                    cardSerialNumber = "0";
                }
            }

            return (int)pcscStatus;
        }


        /// <summary>
        /// sector, block, readKey and the smart flags are ignored; the card data is taken from the
        /// ATR written into data, which must have room for at least 16 bytes.
        /// </summary>
        public override int ReadBlock(int sector, int block, byte[] readKey, int numFmtBits, ref byte[] data, ref int numNibbles, bool smartFrame, bool smartPIN)
        {
            uint bufferLength = 16;

            uint pcscStatus = 0;
            numNibbles = 0;
            pcscStatus = _pcsc.GetATR(ref data, ref bufferLength);

            if (pcscStatus == 0)
            {
                
                // Remove leading header and checksum.
                int dataLength = data[1] - 1;
                // Packs ATR bytes 3 through dataLength+2 big-endian into one value. For example,
                // data[1] = 5 gives dataLength 4, so bytes 3–6 are packed. The ulong limits this
                // to 8 bytes.
                ulong saData = 0;

                int last = dataLength + 2;
                for (int i = 3; i < last; i++)
                {
                    saData += data[i];
                    saData = saData << 8;
                }
                saData += data[last];


                // numFmtBits + 1 is taken as the number of payload bits at the low end of the
                // packed value, and it must not exceed dataLength*8.
                int numDataBits = numFmtBits + 1;

                // Moves the payload to the top of dataLength bytes. For example, 4 bytes with
                // numFmtBits 26 shift left by 32 - 27 = 5, so the value 1 becomes 0x20 and
                // data[0..3] = 00 00 00 20.
                int shiftNum = ((dataLength * 8) - numDataBits);

                saData = saData << shiftNum;

                // The shift for byte i is totBits - 8i, so data[0] gets the highest byte of the
                // dataLength-byte window; bits pushed above it are dropped by the byte cast.
                int totBits = (dataLength - 1) * 8;

                for (int i = 0; i < dataLength; i++)
                {
                    data[i] = (Byte)(saData >> ((totBits) - (i * 8)));
                }
                data[dataLength] = (byte)saData;
                numNibbles = (dataLength * 2);   // fargoDLL expects number of hex digits, not number of bytes.
                pcscStatus = 0;

            }

            return  (int) pcscStatus;
        }


        /// <summary>
        /// Returns FARGO_OK without writing anything to the card.
        /// </summary>
        public override int WriteBlock(int sector, int block, byte[] writeKey, byte[] readKey, byte[] data, int numBits, bool smartFrame, bool smartPIN)
        {
            int fargoStatus = FARGO_OK;

            return fargoStatus;
        }


        public override int ProgramSectorKeys(int sector, byte[] readKey, byte[] writeKey, byte[] newReadKey, byte[] newWriteKey)
        {
            // Sector keys apply only to MIFARE cards, so this always fails with the
            // invalid-operation code.
            return ERR_FARGO_INVALID_OPERATION;
        }


        public override int ReadAIDSfromMAD(byte[] readKey, byte[] data)
        {
            // Always fails with ERR_FARGO_INVALID_OPERATION and leaves data unchanged.
            return ERR_FARGO_INVALID_OPERATION;
        }


        // Program the AID for a file in the 1k Application Directory
        // Application Directory sector must be 0 to 14
        public override int ProgramAIDToMAD(byte[] AID, int sector, byte[] readKey, byte[] writeKey)
        {
            // Always fails with ERR_FARGO_INVALID_OPERATION, whatever the sector.
            return ERR_FARGO_INVALID_OPERATION;
        }


        // Not implemented for Prox
        public override string ReadFile(PCSCUtils SCReader, byte[] AID, int fileNo, byte[] cardMasterKey, byte[] applicationMasterKey, byte[] applicationROKey, byte[] applicationROKeyNo, ref byte[] data)
        {
            // Always returns an empty string and leaves data untouched.
            return ("");
        }

        // Not implemented for Prox
        public override string WriteFile(PCSCUtils SCReader, byte[] AID, int fileNo, byte[] currentCMK, byte[] currentAPPMK, byte[] currentAPPVK, byte[] currentOCPSK, byte[] currentAPPVKNo, byte[] newCMK, byte[] newAPPMK, byte[] newAPPVK, byte[] newOCPSK, byte[] newAPPVKNo, ref byte[] data, bool formatCard, int formatLength = 0)
        {
            // Always returns an empty string without writing anything.
            return ("");
        }

        /// <summary>
        /// No page content is drawn for proximity encoding.
        /// </summary>
        public override void PrintPage(object sender, PrintPageEventArgs e)
        {
            //do nothing
        }

        /// <summary>
        /// Class codes map to resource strings and ERR_FARGO_EXCEPTION to the last caught exception
        /// message; everything else is treated as a reader code.
        /// </summary>
        public override string GetErrorString(int errNum)
        {
            string message = "";
            switch ((errNum))
            {
                case ERR_FARGO_EXCEPTION:
                    message = _exceptionMessage;
                    break;
                case ERR_NO_PCSC_CLASS:
                    message = Resources.GetString("NoPCSCClassError.Text");
                    break;
                case ERR_FARGO_INVALID_CSN_LENGTH:
                    message = Resources.GetString("CSNLengthError.Text");
                    break;
                case ERR_FARGO_INVALID_OPERATION:
                    message = Resources.GetString("OperationError.Text");
                    break;

                // With no open PCSC object, a temporary one is built only to translate the code.
                default:
                    // All others are PC/SC errors
                    message = (_pcsc ?? new PCSC(Resources)).GetErrorString(errNum);
                    break;
            }
            return (message);
        }

    }
}
