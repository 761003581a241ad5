using System;
using System.IO.Ports;
using System.Text;
using System.Runtime.InteropServices;
using System.Security;

namespace SmartCardLib
{
    /// <summary>
    /// Card driver for a contactless reader over PC/SC. Methods that return int give 0 (SCM_OK) on
    /// success and otherwise either one of the ERR_SCM codes below or a raw PCSC status word.
    /// GetErrorString turns either kind into text.
    /// </summary>
    public class SCMMifarePCSCDevice : SmartCard
    {

        #region Constants

        public const int SCM_OK = 0;
        /// <summary>
        /// The device error codes are kept apart from the PCSC status words so that GetErrorString
        /// can tell them apart. Any value not listed here is passed on to the PCSC class.
        /// </summary>
        public const int ERR_NO_PCSC_CLASS = 0x1101;
        public const int ERR_SCM_INVALID_CSN_LENGTH = 0x1103;
        public const int ERR_SCM_INVALID_SECTOR = 0x1105;
        public const int ERR_SCM_INVALID_SMARTPIN = 0x1107;
        public const int ERR_SCM_SMARTPIN_TOOLONG = 0x1109;
        public const int ERR_SCM_SMARTFRAME_TOOLONG = 0x1111;
        public const int ERR_SCM_INACCESSIBLE_BOOT_DEVICE = 0x007B;
        #endregion

        #region SCM_Methods

        /// <summary>
        /// Decodes a frame-encoded block. On return, length holds the payload length in bits, not
        /// bytes.
        /// </summary>
        [DllImport("Cpsmlib.Dll", EntryPoint = "deFromSmartFrame", CharSet = CharSet.Ansi, SetLastError = false, ExactSpelling = false)]
        public static extern int deFromSmartFrame(ref byte length, [MarshalAs(UnmanagedType.LPArray)] byte[] smartFrame, [MarshalAs(UnmanagedType.LPArray)] byte[] data);

        /// <summary>
        /// Encodes length bits of data into a frame block. A return of 0xFFFFFFFF is read by
        /// WriteBlock as "data too long".
        /// </summary>
        [DllImport("Cpsmlib.Dll", EntryPoint = "deToSmartFrame", CharSet = CharSet.Ansi, SetLastError = false, ExactSpelling = false)]
        public static extern int deToSmartFrame(byte length, [MarshalAs(UnmanagedType.LPArray)] byte[] data, [MarshalAs(UnmanagedType.LPArray)] byte[] smartFrame);
        
        #endregion

        #region Constructors / Destructor

        public SCMMifarePCSCDevice(IniFileLib.SmartCardInfo.DeviceTypes type)
            : base(type)
        {
            // Do nothing
        }
        #endregion

        #region Accessors / Mutators
        #endregion

        #region Methods

        /// <summary>
        /// Set by OpenDevice and cleared by CloseDevice. Card methods that call it directly expect
        /// OpenDevice to have run first.
        /// </summary>
        private PCSC _pcsc = null;

        /// <summary>
        /// Open the SCMMifarePCSCDevice
        /// </summary>
        /// <param name="deviceName"></param>
        /// <param name="port"></param>
        /// <param name="baud"></param>
        /// <returns></returns>
        public override int OpenDevice(string deviceName, string port, string baud)
        {
            int status = 0;

            // Create the PCSC Class
            _pcsc = new PCSC(Resources);

            // Check for a successful creation
            if (_pcsc == null)
            {
                status = ERR_NO_PCSC_CLASS;
                return status;
            }

            // Attempt to connect to the PCSC device
            status = (int) _pcsc.Connect(port);
            return status;
        }

        /// <summary>
        /// Close the SCMMifarePCSC Device
        /// </summary>
        /// <param name="ejectFlag"></param>
        /// <param name="waitFlag"></param>
        /// <returns></returns>
        public override int CloseDevice(bool ejectFlag, bool waitFlag)
        {
            int status = 0;

            // Check for a successful creation of the class
            if (_pcsc == null)
            {
                status = ERR_NO_PCSC_CLASS;
                return status;
            }

            // Disconnect the PCSC controller.
            status = (int)_pcsc.Disconnect(ejectFlag);

            // Set the _PCSC class to null.
            _pcsc = null;

            // Close the status display
            CloseStatus();

            // Return the status
            return status;
        }

        /// <summary>
        /// Test the connection to a SCMMifarePCSC device
        /// </summary>
        /// <param name="deviceName"></param>
        /// <param name="port"></param>
        /// <param name="baud"></param>
        /// <returns></returns>
        public override int TestConnection(string deviceName, string port, string baud)
        {
            int status = SCMMifarePCSCDevice.SCM_OK;

            return status;
        }

        /// <summary>
        /// Read the serial number from the card
        /// </summary>
        /// <param name="cardSerialNumber"></param>
        /// <returns></returns>
        public override int ReadCardSerialNumber(ref string cardSerialNumber)
        {
            int status = SCM_OK;
            byte[] data = null;
            UInt32 uidStatus;

            // Read the UID
            uidStatus = _pcsc.GetUID(ref data, ref status);

            // Once GetUID succeeds, status holds the number of UID bytes. That count picks the
            // output format.
            if (uidStatus == PCSC.PCSC_SUCCESS)
            {
                // The PCSC success word is mapped to 0 so callers can test the result against
                // SCM_OK.
                uidStatus = 0;
                // First check the length byte
                if (status == 4)        // 4 byte CSN (mifare classic 1k or 2k)
                {
                    // The UID bytes are written in reverse order as lowercase hex. For example,
                    // data {01,02,03,04} gives "04030201".
                    cardSerialNumber = String.Format("{0,2:x2}{1,2:x2}{2,2:x2}{3,2:x2}",
                        data[3], data[2], data[1], data[0]);
                }
                else if (status == 7)  // 7 byte CSN (mifare ultralight or ultralight C)
                {
                    cardSerialNumber = String.Format("{0,2:x2}{1,2:x2}{2,2:x2}{3,2:x2}{4,2:x2}{5,2:x2}{6,2:x2}",
                        data[6], data[5], data[4], data[3], data[2], data[1], data[0]);
                }
                else if (status == 10) // 10 byte CSN (mifare DESfire)
                {
                    cardSerialNumber = String.Format("{0,2:x2}{1,2:x2}{2,2:x2}{3,2:x2}{4,2:x2}{5,2:x2}{6,2:x2}{7,2:x2}{8,2:x2}{9,2:x2}",
                        data[9], data[8], data[7], data[6], data[5], data[4], data[3], data[2], data[1], data[0]);
                }
                else
                {
                    // Any UID length other than 4, 7 or 10 leaves cardSerialNumber unchanged and
                    // returns this code.
                    uidStatus = ERR_SCM_INVALID_CSN_LENGTH;
                }
            }

            // Return the status
            return unchecked((int)uidStatus);
        }
        /// <summary>
        /// Read the data from the SCMMifarePCSC device
        /// </summary>
        /// <param name="sector"></param>
        /// <param name="block"></param>
        /// <param name="readKey"></param>
        /// <param name="numFmtBits"></param>
        /// <param name="data"></param>
        /// <param name="numNibbles"></param>
        /// <param name="smartFrame"></param>
        /// <param name="smartPIN"></param>
        /// <returns></returns>
        public override int ReadBlock(int sector, int block, byte[] readKey, int numFmtBits,
            ref byte[] data, ref int numNibbles, bool smartFrame, bool smartPIN)
        {
            int status = SCM_OK;

            // Display the status message
            DisplayStatus("ReadBlock.Text", sector);

            // Verify the read key.
            uint returnCode = VerifyKey((byte) KeyTypes.MK_KEYA, readKey, sector, block);
            UpdateStatus();

            // Check for success
            if (returnCode == PCSC.PCSC_SUCCESS)
            {
                // Calculate the block number
                byte blockNumber = (byte)(sector * 4 + block);

                // Get the data
                returnCode = _pcsc.ReadBinary(blockNumber, 16, ref data, ref status);

                // Check for success
                if (returnCode == PCSC.PCSC_SUCCESS)
                {
                    // Successful read
                    returnCode = 0;

                    // Check for Smart PIN and block 1
                    if (smartPIN & (block == 1))
                    {
                        // Byte array to hold the unsmartpinned data
                        byte[] tempData = new byte[17];

                        // Decode the smart pin
                        returnCode = (uint)SmartCard.DecodePIN(data, ref numNibbles, ref tempData);

                        // Check for success
                        if (returnCode == 0)
                        {
                            // Copy over to the data array
                            for (int i = 0; i < numNibbles; i++)
                                data[i] = tempData[i];

                            // Compute the number of nibbles
                            numNibbles = numNibbles * 2;
                        }
                        else
                        {
                            // Every decode failure is reported as this single code, and the
                            // decoder's own code is dropped.
                            returnCode = ERR_SCM_INVALID_SMARTPIN;
                        }
                    }
                    else if (smartFrame)
                    {
                        // Compute the number of nibbles
                        byte length = 0;    // bytes
                        byte[] tempData = new byte[17];

                        // Decode the smart frame
                        returnCode = (uint) deFromSmartFrame(ref length, data, tempData);

                        // Make sure we got the data
                        if (returnCode == 0)
                        {
                            // Copy over to the data array.
                            numNibbles = (length / 4);
                            // length is in bits and is rounded up to whole bytes. For example, 20
                            // bits gives 5 nibbles and 3 bytes.
                            int numBytes = (length % 8 == 0) ? length / 8 : (length / 8) + 1;
                            for (int i = 0; i < numBytes; i++)
                                data[i] = tempData[i];

                        }
                    }
                    else
                    {
                        // For non-pinned data, we do not know the length, so
                        //  just set it equal to the maximum (16 bytes or 32 nibbles)
                        numNibbles = 32;
                    }
                }
                else
                {
                    // Close the status display
                    CloseStatus();
                }
            }
            else
            {
                // Close the status display
                CloseStatus();
            }

            // Return the status
            return unchecked((int)returnCode);
        }

        /// <summary>
        /// Reading in encrypted from DESFire EV1 Card.
        /// </summary>
        /// <param name="AID"></param>
        /// <param name="fileNo"></param>
        /// <param name="currentCMK"></param>
        /// <param name="currentAPPMK"></param>
        /// <param name="currentAPPVK"></param>
        /// <param name="currentAPPVKNo"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override string ReadFile(PCSCUtils SCReader, byte[] AID, int fileNo, byte[] currentCMK, 
            byte[] currentAPPMK, byte[] currentAPPVK, byte[] currentAPPVKNo, ref byte[] data)
        {
            // Any exception from the card session is caught and its message returned. An empty
            // string means success.
            try
            {
                InfinitasEV1 infinitasCard = new InfinitasEV1(SCReader);
                infinitasCard.setCMK(currentCMK);
                infinitasCard.setAPPMK(currentAPPMK);
                infinitasCard.setAPPVK(currentAPPVK);
                // Only the first four bytes of currentAPPVKNo are read. An array shorter than four
                // bytes throws, and the message is returned to the caller.
                infinitasCard.setAPPVKNo(BitConverter.ToInt32(currentAPPVKNo, 0));
                infinitasCard.KeyVersion = 1;
                infinitasCard.Encrypted = true;
                // The application must be selected before ReadData can read a file from it.
                infinitasCard.GetCard(AID, TemplateData.useThreeKey);
                infinitasCard.ReadData(fileNo, TemplateData.useThreeKey);
                data = infinitasCard.Data;

                return "";
            }
            catch (Exception Exval)
            {
                return Exval.Message;
            }
        }

        /// <summary>
        /// Write the file  to a Desfire EV1 card
        /// </summary>
        /// <param name="AID"></param>
        /// <param name="fileNo"></param>
        /// <param name="currentCMK"></param>
        /// <param name="currentAPPMK"></param>
        /// <param name="currentAPPVK"></param>
        /// <param name="currentAPPVK1No"></param>
        /// <param name="newCMK"></param>
        /// <param name="newAPPMK"></param>
        /// <param name="newAPPVK"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override string WriteFile(PCSCUtils SCReader, byte[] AID, int fileNo, byte[] currentCMK, byte[] currentAPPMK,
            byte[] currentAPPVK, byte[] currentOCPSK, byte[] currentAPPVKNo, byte[] newCMK, byte[] newAPPMK, byte[] newAPPVK, byte[] newOCPSK,
            byte[] newAPPKMVNo, ref byte[] data, bool formatCard, int formatLength = 0)
        {
            // Same error contract as ReadFile: an empty string on success, otherwise the exception
            // message.
            try
            {
                InfinitasEV1 infinitasCard = new InfinitasEV1(SCReader);
                infinitasCard.setCMK(currentCMK);
                infinitasCard.setAPPMK(currentAPPMK);
                infinitasCard.setAPPVK(currentAPPVK);
                infinitasCard.setAPPVKNo(BitConverter.ToInt32(currentAPPVKNo, 0));
                infinitasCard.setOCPSK(currentOCPSK);
                infinitasCard.setNewCMK(newCMK);
                infinitasCard.setNewAPPMK(newAPPMK);
                infinitasCard.setNewAPPVK(newAPPVK);
                infinitasCard.setNewOCPSK(newOCPSK);
                infinitasCard.KeyVersion = 1;
                infinitasCard.Encrypted = true;
                // Data must be set before Personalize is called, because Personalize writes what
                // is held in Data.
                infinitasCard.Data = data;
                infinitasCard.Personalize(formatCard, AID, fileNo, TemplateData.useThreeKey, formatLength);

                return "";
            }
            catch (Exception Exval)
            {
                return Exval.Message;
            }
        }

        /// <summary>
        /// Write the data to the SCMMifarePCSC device
        /// </summary>
        /// <param name="sector"></param>
        /// <param name="block"></param>
        /// <param name="writeKey"></param>
        /// <param name="readKey"></param>
        /// <param name="data"></param>
        /// <param name="numBits"></param>
        /// <param name="smartFrame"></param>
        /// <param name="smartPIN"></param>
        /// <returns></returns>
        public override int WriteBlock(int sector, int block, byte[] writeKey, byte[] readKey,
            byte[] data, int numBits, bool smartFrame, bool smartPIN)
        {
            // Display the status message
            DisplayStatus("WriteBlock.Text", sector);

            // Check the transport state of the card.
            uint returnCode = CheckTransportState(sector, readKey, writeKey);
            // A sector still in transport state has its trailer rewritten before key B is tried.
            // Without this step, the new write key would not yet exist on the card.
            if (returnCode != PCSC.PCSC_SUCCESS)
            {
                CloseStatus();
                return (unchecked((int)returnCode));
            }

            // Verify the write key
            returnCode = VerifyKey((byte)KeyTypes.MK_KEYB, writeKey, sector, block);

            // Check for success
            if (returnCode == PCSC.PCSC_SUCCESS)
            {
                int numWritten = 0;
                byte blockNumber = (byte)(sector * 4 + block);

                UpdateStatus();

                // Check for smart pin
                if (smartPIN & (block == 1))
                {
                    // We need 16 + 2 byutes for smart pinning
                    byte[] tempData = new byte[17];
                    // numBits is rounded up to whole bytes. For example, 20 bits passes 3
                    // bytes.
                    returnCode = (uint)SmartCard.EncodePIN(data, (numBits + 7) / 8, ref tempData);
                    if (returnCode == 0)
                    {
                        returnCode = _pcsc.WriteBinary(blockNumber, 16, tempData, ref numWritten);
                    }
                    else
                    {
                        returnCode = ERR_SCM_SMARTPIN_TOOLONG;
                    }
                }
                else if (smartFrame)
                {
                    // We need 16 + 2 bytes to smart frame
                    byte[] tempData = new byte[17];
                    // Frame encoding takes a bit count in a single byte.
                    returnCode = (uint)deToSmartFrame((byte)numBits, data, tempData);

                    // Check for success
                    if (returnCode == 0)
                    {
                        returnCode = _pcsc.WriteBinary(blockNumber, 16, tempData, ref numWritten);
                    }
                    else if (returnCode == 0xFFFFFFFF)
                    {
                        // Other non-zero frame errors are returned unchanged.
                        returnCode = ERR_SCM_SMARTFRAME_TOOLONG;
                    }
                }
                else
                {
                    // Exactly 16 bytes are written from data.
                    returnCode = _pcsc.WriteBinary(blockNumber, 16, data, ref numWritten);
                }
            }
            else
            {
                CloseStatus();
            }

            // Check the return code, change from PCSC code to Success
            if (returnCode == PCSC.PCSC_SUCCESS)
            {
                returnCode = SCM_OK;
            }

            // Return the status
            return unchecked((int)returnCode);
        }


        /// <summary>
        /// Program the read and write keys for each sector.
        /// </summary>
        /// <param name="sector"></param>
        /// <param name="readKey"></param>
        /// <param name="writeKey"></param>
        /// <param name="newReadKey"></param>
        /// <param name="newWriteKey"></param>
        /// <returns></returns>
        public override int ProgramSectorKeys(int sector, byte[] readKey, byte[] writeKey,
            byte[] newReadKey, byte[] newWriteKey)
        {
            // Write the mifare keys to the sector.
            int returnCode = WriteMifareKeys(sector, readKey, writeKey, newReadKey, newWriteKey);

            // Return the status
            return (returnCode);
        }

        /// <summary>
        /// Read the AIDs from the MAD
        /// </summary>
        /// <param name="readKey"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override int ReadAIDSfromMAD(byte[] readKey, byte[] data)
        {
            int returnCode = ReadMifareAIDS(readKey, data);
            return (returnCode);
        }

        /// <summary>
        /// Program the AID into the MAD
        /// </summary>
        /// <param name="AID"></param>
        /// <param name="sector"></param>
        /// <param name="readKey"></param>
        /// <param name="writeKey"></param>
        /// <returns></returns>
        public override int ProgramAIDToMAD(byte[] AID, int sector, byte[] readKey, byte[] writeKey)
        {
            // Write the AID
            int returnCode = WriteMifareAIDS(AID, sector, readKey, writeKey);

            // Check for a sector problem
            if (returnCode == 1)
            {
                // A result of 1 from WriteMifareAIDS means a bad sector. It is turned into a
                // device code so GetErrorString has a message for it.
                returnCode = ERR_SCM_INVALID_SECTOR;
            }
            return returnCode;
        }

        /// <summary>
        /// Print the page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // do nothing
            e.Cancel = true;
            e.HasMorePages = false;
        }

        /// <summary> 
        /// Gets the error message associated with the error number
        /// </summary>
        /// <param name="errNum"></param>
        /// <returns></returns>
        public override string GetErrorString(int errNum)
        {
            string errorString = "";

            // Check for SCM 
            switch (errNum)
            {
                case ERR_NO_PCSC_CLASS:
                    errorString = Resources.GetString("NoPCSCClassError.Text");
                    break;

                case ERR_SCM_INVALID_CSN_LENGTH:
                    errorString = Resources.GetString("CSNLengthError.Text");
                    break;

                case ERR_SCM_INVALID_SECTOR:
                    errorString = Resources.GetString("InvalidSecBlockError.Text");
                    break;

                case ERR_SCM_INVALID_SMARTPIN:
                    errorString = Resources.GetString("SmartPinInvalid.Text");
                    break;

                case ERR_SCM_SMARTPIN_TOOLONG:
                    errorString = Resources.GetString("SmartPinToLong.Text");
                    break;
                case ERR_SCM_SMARTFRAME_TOOLONG:
                    errorString = Resources.GetString("SmartFrameDataToLong.Text");
                    break;
                case ERR_SCM_INACCESSIBLE_BOOT_DEVICE:
                    errorString = "Transmission Error : INACCESSIBLE_BOOT_DEVICE";
                    break;
                default:
                    // Not a known device error, pass the error to the PCSC
                    errorString = (_pcsc ?? new PCSC(Resources)).GetErrorString(errNum);
                    break;
            }

            return errorString;
        }
        #endregion

        #region SCMMifarePCSCDevice Access Commands
        /// <summary>
        /// Verify the read or write key for the sector
        /// </summary>
        /// <param name="keyType"></param>
        /// <param name="key"></param>
        /// <param name="sector"></param>
        /// <param name="block"></param>
        /// <returns></returns>
        private uint VerifyKey(byte keyType, byte[] key, int sector, int block)
        {
            // Load the key
            uint returnCode = _pcsc.LoadKey(keyType, key, (byte) KeyLengths.MK_LENGTH);

            // Check for success
            if (returnCode == PCSC.PCSC_SUCCESS)
            {
                // Generate the sector and block number (absolute block number)
                byte blockNumber = (byte)(sector * 4 + block);

                // Authorize the key
                returnCode = _pcsc.AuthenticateMifareKey(keyType, blockNumber);
            }

            return returnCode;
        }

        #region Check Legacy Cards
        /// <summary>
        /// Check the card's sector trailer and set the access bits if the sector is in transport state
        /// </summary>
        /// <param name="sector"></param>
        /// <param name="readKey"></param>
        /// <param name="writeKey"></param>
        /// <returns></returns>
        private uint CheckTransportState(int sector, byte[] readKey, byte[] writeKey)
        {
            // Verify the key.
            uint returnCode = VerifyKey((byte)KeyTypes.MK_KEYA, readKey, sector, 3);

            // Check for success
            if (returnCode == PCSC.PCSC_SUCCESS)
            {
                int numRead = 0;
                byte[] data = null;

                // Get the block number of the transport
                byte blockNumber = (byte)(sector * 4 + 3);

                // Get the data from the sector
                returnCode = _pcsc.ReadBinary(blockNumber, 16, ref data, ref numRead);

                // Check for success
                if (returnCode == PCSC.PCSC_SUCCESS)
                {
                    // Check the access bits
                    if ((data[6] == 0xff) & (data[7] == 0x07) & (data[8] == 0x80))
                    {
                        // The sector is in transport mode, so update the access bits
                        returnCode = SetAccessBits(sector, readKey, writeKey);
                    }
                }
            }

            // Return the status
            return unchecked(returnCode);
        }

        /// <summary>
        /// For transport card that don't get access configurations set, this function will set them.
        /// </summary>
        /// <param name="sector"></param>
        /// <param name="readKey"></param>
        /// <param name="writeKey"></param>
        /// <returns></returns>
        private uint SetAccessBits(int sector, byte[] readKey, byte[] writeKey)
        {
            // The buffer is 17 bytes but only 16 are written. The last byte is unused.
            int numWritten = 0;
            byte[] data = new byte[17];
            byte blockNumber = (byte)(sector * 4 + 3);

            // Set the private data
            data[0] = readKey[0];
            // readKey becomes key A. It must hold at least 6 bytes.
            data[1] = readKey[1];
            data[2] = readKey[2];
            data[3] = readKey[3];
            data[4] = readKey[4];
            data[5] = readKey[5];

            // Access bytes written in place of the transport pattern.
            data[6] = 0x78;
            data[7] = 0x77;
            data[8] = 0x88;
            data[9] = 0xC1;

            // writeKey becomes key B, which WriteBlock then authenticates with. It must hold at
            // least 6 bytes.
            data[10] = writeKey[0];
            data[11] = writeKey[1];
            data[12] = writeKey[2];
            data[13] = writeKey[3];
            data[14] = writeKey[4];
            data[15] = writeKey[5];

            // Attempt to write the data.
            uint returnCode = _pcsc.WriteBinary(blockNumber, 16, data, ref numWritten);

            return returnCode;
        }
        #endregion
        #endregion
    }
}
