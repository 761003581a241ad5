/*
 * Reads the serial of an iCLASS card inside a card printer through Fargo.PrinterSDK: Movement
 * carries the card to a station and iCLASSCard reads it. OpenDevice must run first and creates
 * Movement, then iCLASSCard. ReadCardSerialNumber and CloseDevice rely on both objects. SDK
 * exceptions are caught, their message is kept in _exceptionMessage and they are reported as
 * ERR_FARGO_EXCEPTION, whose text GetErrorString returns from that field. The block, key and MAD
 * methods do no card work and report success.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using IniFileLib;

namespace SmartCardLib
{
    public class FargoIClassDevice : SmartCard
    {
        #region Device Constants
        public const Int32 FARGO_OK = 0;
        public const Int32 ERR_FARGO_COMMAND_TIMEOUT = 0x4FF;
        public const Int32 ERR_FARGO_INVALID_SECTOR_KEYS = 0x820;
        public const Int32 ERR_FARGO_INVALID_ACCESS_BITS = 0x804;
        public const Int32 ERR_FARGO_EXCEPTION = 0x100;
        public const Int32 ERR_FARGO_NO_CARD = 0x102;
        public const Int32 ERR_FARGO_UNKNOWN = 0x104;
        public const Int32 ERR_FARGO_INVALID_SECTOR = 0x106;
        public const Int32 ERR_FARGO_NO_SMARTFRAME = -16;      // No Smart frame present
        public const Int32 STATUS_MASK = 0x6FFF;
        #endregion

        #region Private Members
        Fargo.PrinterSDK.iCLASSCard  _card = null;
        Fargo.PrinterSDK.Movement _movement = null;
        /// <summary>
        /// Holds the message of the last caught SDK exception. OpenDevice, CloseDevice and
        /// ReadCardSerialNumber clear it first, so GetErrorString must be called before the next of
        /// those.
        /// </summary>
        string _exceptionMessage;
        #endregion

        public FargoIClassDevice(SmartCardInfo.DeviceTypes type) : base(type)
        {
        }

        public override int OpenDevice(String deviceName, String port, String baud)
        {
            DisplayStatus("OpenDevice.Text");
            _deviceName = deviceName;
            // An empty name falls back to a fixed printer name.
            if (deviceName == "")
            {
                _deviceName = "DTC400 Card Printer";
            }
            _port = port;
            _exceptionMessage = "";
            int err = 0;
            UpdateStatus();
            try
            {
                // Movement is created first. If that fails, iCLASSCard is not attempted and _card
                // stays null.
                _movement = new Fargo.PrinterSDK.Movement(_deviceName);
            }
            catch (Exception ex)
            {
                _card = null;
                _exceptionMessage = ex.Message;
                err = ERR_FARGO_EXCEPTION;
            }
            UpdateStatus();
            if(err == FARGO_OK)
            {
                try
                {
                    _card = new Fargo.PrinterSDK.iCLASSCard(_deviceName, _port);
                }
                catch (Exception ex)
                {
                    _card = null;
                    _exceptionMessage = ex.Message;
                    err = ERR_FARGO_EXCEPTION;
                }
            }
            // The status display is closed here only on failure. On success it is left open for
            // the calls that follow.
            if (err != FARGO_OK)
            {
                CloseStatus();
            }
            return err;
        }
		
        public override int CloseDevice(Boolean ejectFlag, Boolean waitFlag)
        {
            _exceptionMessage = "";
            // Ejecting needs an open card. A MoveTo exception is recorded, but the method still
            // reports FARGO_OK.
            if (_card != null)
            {
                if (ejectFlag)
                {
                    UpdateStatus();
                    try
                    {
                        _movement.MoveTo(Fargo.PrinterSDK.Station.PrintExit);
                    }
                    catch (Exception ex)
                    {
                        _exceptionMessage = ex.Message;
                    }
                }
            }
            if (waitFlag)
            {
                if (Type == SmartCardInfo.DeviceTypes.SMARTCARD_DTC400)
                {
                    // With waitFlag set on a DTC400 type, the calling thread blocks for 45 seconds
                    // before the card is closed.
                    System.Threading.Thread.Sleep(45000);
                }
            }
            if (_card != null)
            {
                // The card is closed and dropped, so a later read needs a new OpenDevice.
                // _movement is kept.
                _card.Close();
                _card = null;
            }
            CloseStatus();
            return FARGO_OK;
        }

        public override int TestConnection(String deviceName, String port, String baud)
        {
            return FARGO_OK;
        }
	
        public override int ReadCardSerialNumber(ref String cardSerialNumber)
        {
            DisplayStatus("ReadCardNum.Text");
            int err = FARGO_OK;
            _exceptionMessage = "";
            UpdateStatus();
            try
            {
                // Moves the card to station 4 before reading. A failure skips the read and returns
                // ERR_FARGO_EXCEPTION.
                _movement.MoveTo((Fargo.PrinterSDK.Station)4);
            }
            catch (Exception ex)
            {
                _exceptionMessage = ex.Message;
                err = ERR_FARGO_EXCEPTION;
            }
            if (err == FARGO_OK)
            {
                string s = null;
                try
                {
                    // ReadCard's string overwrites the one from SelectCard, so only ReadCard's
                    // result is used.
                    s = _card.SelectCard(0, 1);
                    s = _card.ReadCard((Fargo.PrinterSDK.InputHopper)3);
                }
                catch (Exception ex)
                {
                    _exceptionMessage = ex.Message;
                    err = ERR_FARGO_EXCEPTION;
                    s = null;
                }
                // A null string, whether returned or forced after an exception, is reported as
                // ERR_FARGO_NO_CARD.
                if(s == null)
                {
                    err = ERR_FARGO_NO_CARD;
                }
                else
                {
                    // S has data in little endian, should be big
                    for (int i = s.Length - 1; i > 2; i = i - 2) 
                    {
                        // Character pairs are appended from the end and the first two characters
                        // are skipped. For a 10-character s, the pairs at 8-9, 6-7, 4-5 and 2-3
                        // are added in that order, after whatever text the caller passed in.
                        cardSerialNumber += s[i - 1];
                        cardSerialNumber += s[i];
                    }
                }
            }
            CloseStatus();
            return err;
        }

        // NOT supported
        public override Int32 ReadBlock(Int32 sector, Int32 block, Byte[] readKey, Int32 numFmtBits, ref Byte[] data, ref Int32 numNibbles, Boolean smartFrame, Boolean smartPIN)
        {
            // Zero-fills the whole caller buffer and reports 8 nibbles with success, without
            // touching the card.
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = 0;
            }
            numNibbles = 8;
            return FARGO_OK;
        }

        // NOT supported
        public override int ProgramAIDToMAD(Byte[] AID, Int32 sector, Byte[] readKey, Byte[] writeKey)
        {
            return FARGO_OK;
        }

        // NOT supported
        public override Int32 ReadAIDSfromMAD(Byte[] readKey, Byte[] data)
        {
            return FARGO_OK;
        }

        // NOT supported
        public override int ProgramSectorKeys(Int32 sector, Byte[] readKey, Byte[] writeKey, Byte[] newReadKey, Byte[] newWriteKey)
        {
            return FARGO_OK;
        }

        // NOT supported
        public override int WriteBlock(Int32 sector, Int32 block, Byte[] writeKey, Byte[] readKey, Byte[] data, Int32 numBits, Boolean smartFrame, Boolean smartPIN)
        {
            return FARGO_OK;
        }

        // NOT supported
        public override String ReadFile(PCSCUtils SCReader, Byte[] AID, Int32 fileNo,
                Byte[] cardMasterKey, Byte[] applicationMasterKey, Byte[] applicationROKey, Byte[] applicationROKeyNo, 
                ref Byte[] data)
        {
            return "";
        }

        // NOT supported
        public override String  WriteFile(PCSCUtils SCReader, Byte[] AID, Int32 fileNo,
                Byte[] currentCMK, 	Byte[] currentAPPMK, Byte[] currentAPPVK, Byte[] currentOCPSK, Byte[] currentAPPVKNo,
                Byte[] newCMK,	    Byte[] newAPPMK, Byte[] newAPPVK, Byte[] newOCPSK, Byte[] newAPPVKNo,
                ref Byte[] data, Boolean formatCard, Int32 formatLength = 0)
        {
            return "";
        }
	
        public override void PrintPage(Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
        }
	
        public override String GetErrorString(Int32 errNum)
        {
            String s = "";
            // ERR_FARGO_EXCEPTION returns the stored SDK message, which is empty if nothing failed
            // since it was last cleared. Unknown codes get the unknown-error text followed by the
            // number.
            switch (errNum)
            {
                case ERR_FARGO_EXCEPTION:
                    s = _exceptionMessage;
                    break;
                case ERR_FARGO_NO_CARD:
                    s = Resources.GetString("NoCardError.Text");
                    break;
                case ERR_FARGO_NO_SMARTFRAME:
                    s = Resources.GetString("NoSmartFrameError.Text");
                    break;
                case ERR_FARGO_INVALID_SECTOR_KEYS:
                    s = Resources.GetString("InvalidSectorKeysError.Text");
                    break;
                case ERR_FARGO_INVALID_ACCESS_BITS:
                    s = Resources.GetString("InvalidAccessBitsError.Text");
                    break;
                case ERR_FARGO_COMMAND_TIMEOUT:
                    s = Resources.GetString("InvalidAccessBitsError.Text");
                    break;
                default:
                    s = Resources.GetString("UnknownError.Text");
                    s += errNum.ToString();
                    break;
            }
            return s;
        }
    }
}
