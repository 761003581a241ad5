/*
 * Reads an iCLASS card serial through a PC/SC reader inside a card printer.
 * Fargo.PrinterSDK.Movement moves the card to a station, and a PCSC object connects to the reader
 * named by the port and fetches the UID. OpenDevice creates the Movement, then the PCSC object.
 * ReadCardSerialNumber needs both and leaves the reader connected on success, and CloseDevice
 * disconnects it. Results are 0, this class's own codes, or codes passed through from PCSC, which
 * GetErrorString hands back to PCSC for text.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using IniFileLib;

namespace SmartCardLib
{
    public class FargoIClassPCSCDevice : SmartCard
    {
        #region Device Constants
        public const Int32 FARGO_OK = 0;
        public const Int32 ERR_NO_PCSC_CLASS = 0x1101;
        public const Int32 ERR_FARGO_INVALID_CSN_LENGTH = 0x1103;
        public const Int32 ERR_FARGO_INVALID_OPERATION = 0x1120;
        public const Int32 ERR_FARGO_EXCEPTION = 0x100;
        #endregion
        #region Private Members
        PCSC _pcsc = null;
        Fargo.PrinterSDK.Movement _movement = null;
        /// <summary>
        /// Holds the message of the last caught SDK exception, shown by GetErrorString for
        /// ERR_FARGO_EXCEPTION.
        /// </summary>
        string _exceptionMessage = "";
        #endregion

        public FargoIClassPCSCDevice(SmartCardInfo.DeviceTypes type) : base(type)
        {
        }

        public override int OpenDevice(String deviceName, String port, String baud)
        {
            DisplayStatus("OpenDevice.Text");
            _deviceName = deviceName;
            if (deviceName == "")
            {
                // An empty name falls back to a fixed printer name.
                _deviceName = "HDP5000 Card Printer";
            }
            _port = port;
            _exceptionMessage = "";
            int err = 0;
            UpdateStatus();
            try
            {
                _movement = new Fargo.PrinterSDK.Movement(_deviceName);
            }
            catch (Exception ex)
            {
                _movement = null;
                _exceptionMessage = ex.Message;
                err = ERR_FARGO_EXCEPTION;
            }
            UpdateStatus();
            if (err == FARGO_OK)
            {
                // The PCSC object is created only once Movement succeeded. The status display is
                // closed on both paths.
                _pcsc = new PCSC(Resources);
                if (_pcsc == null)
                {
                    err = ERR_NO_PCSC_CLASS;
                }
            }
            CloseStatus();
            return err;
        }
		
        public override int CloseDevice(Boolean ejectFlag, Boolean waitFlag)
        {
            int err = FARGO_OK;
            _exceptionMessage = "";
            // The reader is disconnected first, with ejectFlag passed on to PCSC.Disconnect. The
            // method still reports FARGO_OK whatever the disconnect or move returned.
            if (_pcsc != null)
            {
                err = (int)_pcsc.Disconnect(ejectFlag);
                _pcsc = null;
            }
            if (_movement != null)
            {
                // _movement is dropped only when ejecting. Without ejectFlag it is kept.
                if (ejectFlag)
                {
                    UpdateStatus();
                    try
                    {
                        _movement.MoveTo(Fargo.PrinterSDK.Station.PrintExit);
                    }
                    catch (Exception ex)
                    {
                        err = ERR_FARGO_EXCEPTION;
                        _exceptionMessage = ex.Message;
                    }
                    _movement = null;
                }
            }
            if (waitFlag)
            {
                // With waitFlag set on a DTC400 type, the calling thread blocks for 45 seconds.
                if (Type == SmartCardInfo.DeviceTypes.SMARTCARD_DTC400)
                {
                    System.Threading.Thread.Sleep(45000);
                }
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
            int err = FARGO_OK;
            byte[] data = null;
            // len carries the status through each step: 0 while all goes well, ERR_FARGO_EXCEPTION
            // after a failed move, then the Connect result, then GetUID's status word. It is
            // returned as the result.
            uint len = 0;
            _exceptionMessage = "";
            try
            {
                _movement.MoveTo((Fargo.PrinterSDK.Station)4);
            }
            catch (Exception ex)
            {
                _exceptionMessage = ex.Message;
                len = ERR_FARGO_EXCEPTION;
            }
            if (len == 0)
            {
                len = _pcsc.Connect(_port);
                if (len == 0)
                {
                    // GetUID succeeds with 0x9000, the ISO 7816 success status word, and err must
                    // then be exactly 8, or ERR_FARGO_INVALID_CSN_LENGTH is returned. Any other
                    // status word is returned unchanged.
                    len = _pcsc.GetUID(ref data, ref err);
                    if (len == 0x9000)
                    {
                        // Bytes are printed last to first as two lowercase hex digits each, so
                        // data 01 02 03 04 05 06 07 08 gives "0807060504030201".
                        len = 0;
                        if (err == 8)  // insure we have a valid CSN
                        {
                            // CSN is little endian, convert to big endian
                            cardSerialNumber = String.Format("{0,2:x2}{1,2:x2}{2,2:x2}{3,2:x2}{4,2:x2}{5,2:x2}{6,2:x2}{7,2:x2}",
                                data[7],data[6],data[5],data[4],data[3],data[2],data[1],data[0]);
                        }
                        else
                        {
                            len = ERR_FARGO_INVALID_CSN_LENGTH;
                        }
                    }
                    // On any failure after connecting, the reader is disconnected without eject.
                    // On success it stays connected until CloseDevice.
                    if (len != 0)
                    {
                        _pcsc.Disconnect(false);
                    }
                }
            }
            return (int)len;
        }

        // NOT supported
        public override Int32 ReadBlock(Int32 sector, Int32 block, Byte[] readKey, Int32 numFmtBits, ref Byte[] data,
                                               ref Int32 numNibbles, Boolean smartFrame, Boolean smartPIN)
        {
            return ERR_FARGO_INVALID_OPERATION;
        }

        // NOT supported
        public override int WriteBlock(Int32 sector, Int32 block, Byte[] writeKey, Byte[] readKey, Byte[] data,
                                              Int32 numBits, Boolean smartFrame, Boolean smartPIN)
        {
            return ERR_FARGO_INVALID_OPERATION;
        }

        // NOT supported
        public override int ProgramSectorKeys(Int32 sector, Byte[] readKey, Byte[] writeKey, Byte[] newReadKey, Byte[] newWriteKey)
        {
            return ERR_FARGO_INVALID_OPERATION;
        }

        // NOT supported
        public override Int32 ReadAIDSfromMAD(Byte[] readKey, Byte[] data)
        {
            return ERR_FARGO_INVALID_OPERATION;
        }

        // NOT supported
        public override int ProgramAIDToMAD(Byte[] AID, Int32 sector, Byte[] readKey, Byte[] writeKey)
        {
            return ERR_FARGO_INVALID_OPERATION;
        }

        // HF only
        public override String ReadFile(PCSCUtils SCReader, Byte[] AID, Int32 fileNo,
                Byte[] cardMasterKey, Byte[] applicationMasterKey, Byte[] applicationROKey, Byte[] applicationROKeyNo,
                ref Byte[] data)
        {
            return "";
        }

        // HF only
        public override String WriteFile(PCSCUtils SCReader, Byte[] AID, Int32 fileNo,
                Byte[] currentCMK, 	Byte[] currentAPPMK, Byte[] currentAPPVK, Byte[] currentOCPSK, Byte[] currentAPPVKNo,
                Byte[] newCMK,	Byte[] newAPPMK, Byte[] newAPPVK, Byte[] newOCPSK, Byte[] newAPPVKNo,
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
            switch (errNum)
            {
                // Returns the stored SDK message, which is empty when nothing has failed since it
                // was last cleared.
                case ERR_FARGO_EXCEPTION:
                    s = _exceptionMessage;
                    break;
                case ERR_NO_PCSC_CLASS:
                    s = Resources.GetString("NoPCSCClassError.Text");
                    break;
                case ERR_FARGO_INVALID_CSN_LENGTH:
                    s = Resources.GetString("CSNLengthError.Text");
                    break;
                case ERR_FARGO_INVALID_OPERATION:
                    s = Resources.GetString("OperationError.Text");
                    break;
                default:
                    // Codes that are not this class's own go to the PCSC object. After CloseDevice
                    // that object is null, so a new one is made to supply the text.
                    s = (_pcsc != null ? _pcsc : new PCSC(Resources)).GetErrorString(errNum);
                    break;
            }
            return s;
        }
    }
}
