/*
 * Drives a card printer through MagAPI to move a card into the contactless position and then reads
 * its serial number over PC/SC, as a SmartCard implementation. OpenDevice must run first: it opens
 * a status session on a printer device context, feeds the card, waits for the printer and creates
 * the PCSC object that ReadCardSerialNumber and CloseDevice use. CloseDevice disconnects PC/SC,
 * ejects the card and ends the status session. Block, sector-key, MAD and file operations do
 * nothing here and return ERR_FARGO_INVALID_OPERATION or an empty string.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;
using System.Resources;
using MagAPIShim;
using System.Drawing.Drawing2D;
using System.Text;

using IniFileLib;

/*
     Magicard Printer & iClass Encoder
     Internal PCSC Reader Dev
 */

namespace SmartCardLib
{
    /// <summary>
    /// 
    /// INTERNAL READER DEV ONLY
    /// 
    /// Implements the smartcard interface for Magicard Printer
    /// and Diagent/iClass built in card reader/writer of smart cards
    /// </summary>
    public class MagicCardIClassPCSCDevice : SmartCard
    {
        /// <summary>
        /// ERR_FARGO_EXCEPTION means _exceptionMessage holds the text; GetErrorString treats any
        /// value not listed here as a PC/SC status.
        /// </summary>
        public const int FARGO_OK = 0;
        public const int ERR_NO_PCSC_CLASS = 0x1101;
        public const int ERR_FARGO_INVALID_CSN_LENGTH = 0x1103;
        public const int ERR_FARGO_INVALID_OPERATION = 0x1120;
        public const int ERR_FARGO_EXCEPTION = 0x100;

        /// <summary>
        /// Printer name given to the constructor; OpenDevice copies it into the print dialog's
        /// settings.
        /// </summary>
        public String m_strPrName;

        /// <summary>
        /// Status session returned by EnableStatusReporting; each later MagAPI call in this class
        /// takes it.
        /// </summary>
        private IntPtr hSession;
        /// <summary>
        /// Device context from the printer's measurement graphics, used only to open the status
        /// session.
        /// </summary>
        private IntPtr hDC;
        private PrinterSettings ps;
        /// <summary>
        /// Last MagAPI result; HandleError reads it, so it must be assigned before HandleError is
        /// called.
        /// </summary>
        private MagAPI.Return APIResult;

        /// <summary>
        /// Created by OpenDevice only after the printer steps succeed, and set back to null by
        /// CloseDevice; ReadCardSerialNumber needs it, so OpenDevice must have succeeded first.
        /// </summary>
        private PCSC _pcsc = null;                  // Diagent

        /// <summary>
        /// Text GetErrorString returns for ERR_FARGO_EXCEPTION; cleared at the start of each
        /// operation that can set it.
        /// </summary>
        private string _exceptionMessage = "";

        /// <summary>
        /// Only records the printer name and resets the handles; no printer or reader is contacted
        /// until OpenDevice.
        /// </summary>
        public MagicCardIClassPCSCDevice(SmartCardInfo.DeviceTypes type, string strPName)
            : base(type)
        {
            m_strPrName = String.Empty;
            m_strPrName = strPName;
            hSession = IntPtr.Zero;
            hDC = IntPtr.Zero;
            ps = new PrinterSettings();
        }

        /// <summary>
        /// Shows a modal message box naming the current APIResult and returns nothing, so callers
        /// choose their own return code; unlisted results are shown by number.
        /// </summary>
        private void HandleError()
        {
            switch (APIResult)
            {
                case MagAPI.Return.LocalCommInUse:
                    MessageBox.Show("MAGICARD_LOCALCOMM_IN_USE");
                    break;

                case MagAPI.Return.RemoteCommInUse:
                    MessageBox.Show("MAGICARD_REMOTECOMM_IN_USE");
                    break;

                case MagAPI.Return.SpoolerNotEmpty:
                    MessageBox.Show("MAGICARD_SPOOLER_NOT_EMPTY");
                    break;

                case MagAPI.Return.LocalCommError:
                    MessageBox.Show("MAGICARD_LOCALCOMM_ERROR");
                    break;

                case MagAPI.Return.RemoteCommError:
                    MessageBox.Show("MAGICARD_REMOTECOMM_ERROR");
                    break;

                case MagAPI.Return.OpenPrinterError:
                    MessageBox.Show("MAGICARD_OPENPRINTER_ERROR");
                    break;

                case MagAPI.Return.DriverNotCompliant:
                    MessageBox.Show("MAGICARD_DRIVER_NOTCOMPLIANT");
                    break;

                case MagAPI.Return.PrinterError:
                    MessageBox.Show("MAGICARD_PRINTER_ERROR");
                    break;

                case MagAPI.Return.Error:
                    MessageBox.Show("MAGICARD_ERROR");
                    break;

                case MagAPI.Return.Timeout:
                    MessageBox.Show("MAGICARD_TIMEOUT");
                    break;

                default:
                    MessageBox.Show(String.Format("Unknown API Error - {0:D}", APIResult));
                    break;
            }
        }

        /// <summary>
        /// Blocks in MagAPI.WaitForPrinter on the open session; a failing result is only shown, not
        /// returned, so OpenDevice carries on after it.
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
        /// Returns true only for Success; Error shows a message and returns false, and any other
        /// result returns false silently.
        /// </summary>
        bool RioPrinter()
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
        /// An empty deviceName is replaced by a fixed default. The order is status session, card
        /// feed to the contactless position, wait, then PC/SC; a failing MagAPI result shows a
        /// message and returns ERR_FARGO_EXCEPTION at once, skipping the PCSC setup.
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

            int rv = FARGO_OK;

            UpdateStatus();

            PrintDialog openPrintDialog = new PrintDialog();
            if (openPrintDialog != null)
            {
                ps = openPrintDialog.PrinterSettings;
                openPrintDialog.PrinterSettings.PrinterName = m_strPrName;
                Graphics g = ps.CreateMeasurementGraphics();
                hDC = g.GetHdc();
                try
                {
                    // If this call throws, its message is kept for GetErrorString, while APIResult
                    // keeps its previous value for the check below.
                    APIResult = MagAPI.EnableStatusReporting(hDC, out hSession, MagAPI.Config.Quiet);
                }
                catch (Exception ex)
                {
                    _exceptionMessage = ex.Message;
                    rv = ERR_FARGO_EXCEPTION;
                }
                if (APIResult != MagAPI.Return.Success)
                {
                    HandleError();
                    rv = ERR_FARGO_EXCEPTION;
                    return rv;
                }

                // Feed the card to make sure it's positioned.
                APIResult = MagAPI.FeedCard(hSession, MagAPI.FeedMode.Contactless, 0);
                if (APIResult != MagAPI.Return.Success)
                {
                    HandleError();
                    rv = ERR_FARGO_EXCEPTION;
                    return rv;
                 }

                WaitForPrinterToFinish();
            }
            UpdateStatus();
          
            if (rv == FARGO_OK)
            {
                // Reached only when every printer step above succeeded.
                _pcsc = new PCSC(Resources);
                if (_pcsc == null)
                {
                    rv = ERR_NO_PCSC_CLASS;
                }
            }

            CloseStatus();

            return rv;
        }

        /// <summary>
        /// Disconnects PC/SC first, passing ejectFlag, then ejects through the printer and ends the
        /// status session, storing any MagAPI exception in _exceptionMessage. With waitFlag set on
        /// a MAGICARD_DUALSIDE device the calling thread then sleeps 45 seconds; the method returns
        /// FARGO_OK in every case.
        /// </summary>
        public override int CloseDevice(bool ejectFlag, bool waitFlag)
        {
            int rv = FARGO_OK;

            _exceptionMessage = "";

            if (_pcsc != null)
            {
                rv = (int)_pcsc.Disconnect(ejectFlag);
                _pcsc = null;
            }

            try
            {
                MagAPI.EjectCard(hSession);
                MagAPI.DisableStatusReporting(hSession);
            }
            catch (Exception ex)
            {
                _exceptionMessage = ex.Message;
                rv = ERR_FARGO_EXCEPTION;
            }

            if (waitFlag)
            {
                if (Type == SmartCardInfo.DeviceTypes.MAGICARD_DUALSIDE)
                {
                    Thread.Sleep(45000);
                }
            }

            CloseStatus();

            return FARGO_OK;
        }

        /// <summary>
        /// Reports success without contacting the device.
        /// </summary>
        public override int TestConnection(string deviceName, string port, string baud)
        {
            return FARGO_OK;
        }

        /// <summary>
        /// Connects on _port, reads the UID and treats status 0x9000 as success. The UID must be 8
        /// bytes and is printed as lowercase hex in reverse byte order: UID bytes 01 02 03 04 05 06
        /// 07 08 give "0807060504030201". After a UID failure the connection is dropped and the
        /// status returned; on success it stays connected, and a failed Connect returns its status
        /// directly.
        /// </summary>
        public override int ReadCardSerialNumber(ref string cardSerialNumber)
        {
            int rv = 0;
            byte[] uid = null;
            uint pcscerror = 0;

            _exceptionMessage = "";

            if (pcscerror == 0)
            {
                pcscerror = _pcsc.Connect(_port);
                if (pcscerror == 0)
                {
                    pcscerror = _pcsc.GetUID(ref uid, ref rv);
                    if (pcscerror == 0x9000)
                    {
                        pcscerror = 0;
                        if (rv == 8)
                        {
                            cardSerialNumber = string.Format("{0,2:x2}{1,2:x2}{2,2:x2}{3,2:x2}{4,2:x2}{5,2:x2}{6,2:x2}{7,2:x2}",
                                uid[7], uid[6], uid[5], uid[4], uid[3], uid[2], uid[1], uid[0]);
                        }
                        else
                        {
                            pcscerror = ERR_FARGO_INVALID_CSN_LENGTH;
                        }
                    }
                    if (pcscerror != 0)
                    {
                        _pcsc.Disconnect(false);
                    }
                }
            }
            return (int)pcscerror;
        }

        /// <summary>
        /// Block, sector-key and MAD operations are not available on this device and all report
        /// ERR_FARGO_INVALID_OPERATION.
        /// </summary>
        public override int ReadBlock(int sector, int block, byte[] readKey, int numFmtBits, ref byte[] data, ref int numNibbles, bool smartFrame, bool smartPIN)
        {
            return ERR_FARGO_INVALID_OPERATION;
        }

        public override int WriteBlock(int sector, int block, byte[] writeKey, byte[] readKey, byte[] data, int numBits, bool smartFrame, bool smartPIN)
        {
            return ERR_FARGO_INVALID_OPERATION;
        }

        /// <summary>
        /// Overrides SmartCard intecrface to do nothing
        /// On Magicard API there is no way to manage sector keys
        /// </summary>
        public override int ProgramSectorKeys(int sector, byte[] readKey, byte[] writeKey, byte[] newReadKey, byte[] newWriteKey)
        {
            return ERR_FARGO_INVALID_OPERATION;
        }

        public override int ReadAIDSfromMAD(byte[] readKey, byte[] data)
        {
            return ERR_FARGO_INVALID_OPERATION;
        }

        public override int ProgramAIDToMAD(byte[] AID, int sector, byte[] readKey, byte[] writeKey)
        {
            return ERR_FARGO_INVALID_OPERATION;
        }

        /// <summary>
        /// The file operations return an empty string without touching the card or the data buffer.
        /// </summary>
        public override string ReadFile(PCSCUtils SCReader, byte[] AID, int fileNo, byte[] cardMasterKey, byte[] applicationMasterKey, byte[] applicationROKey, byte[] applicationROKeyNo, ref byte[] data)
        {
            return "";
        }

        public override string WriteFile(PCSCUtils SCReader, byte[] AID, int fileNo, byte[] currentCMK, byte[] currentAPPMK, byte[] currentAPPVK, byte[] currentOCPSK, byte[] currentAPPVKNo, byte[] newCMK, byte[] newAPPMK, byte[] newAPPVK, byte[] newOCPSK, byte[] newAPPVKNo, ref byte[] data, bool formatCard, int formatLength = 0)
        {
            return "";
        }

        /// <summary>
        /// Draws nothing.
        /// </summary>
        public override void PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
        }

        /// <summary>
        /// Fixed codes map to resource strings or the stored exception text; any other number goes
        /// to PCSC, using a temporary instance when the device is closed.
        /// </summary>
        public override string GetErrorString(int errNum)
        {
            string msg = "";

            switch (errNum)
            {
                case ERR_FARGO_EXCEPTION:
                    msg = _exceptionMessage;
                    break;

                case ERR_NO_PCSC_CLASS:
                    msg = Resources.GetString("NoPCSCClassError.Text");
                    break;

                case ERR_FARGO_INVALID_CSN_LENGTH:
                    msg = Resources.GetString("CSNLengthError.Text");
                    break;

                case ERR_FARGO_INVALID_OPERATION:
                    msg = Resources.GetString("OperationError.Text");
                    break;

                default:
                    // Any other code is taken to be a PCSC status.
                    msg = (_pcsc ?? new PCSC(Resources)).GetErrorString(errNum);
                    break;
            }
            return msg;
        }

    }

}
