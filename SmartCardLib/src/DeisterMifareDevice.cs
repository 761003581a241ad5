/*
 * Drives a MIFARE Classic reader through the native Cpsmlib.Dll. OpenDevice acquires a COM port,
 * ReadCardSerialNumber polls a card into the shared _csn buffer, and the block, SmartFrame,
 * SmartPIN, sector-key and MAD methods pass that buffer to each native call. Each WriteBlock call
 * first runs CheckTransportState, which may rewrite the sector trailer before the data is written.
 * The MAD methods are built on ReadBlock and WriteBlock over sector 0 blocks 1 and 2. _infoPgmed
 * is cleared on each open and lets one MAD byte be set only once until the next open.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using IniFileLib;

namespace SmartCardLib
{
    public class DeisterMifareDevice : SmartCard
    {
        #region Device Constants
        /// <summary>
        /// Status codes from the native calls and from this class. The class itself assigns -51,
        /// -103, -104 and -105 when remapping other results, and GetErrorString turns each code
        /// into resource text.
        /// </summary>
        public const Int32 DEISTER_OK = 0;
        public const Int32 ERR_DEISTER_FAIL = -1;              // Command execution failed
        public const Int32 ERR_DEISTER_UNKNOWN_PORT = -2;      // Unknown port
        public const Int32 ERR_DEISTER_OPEN_PORT_ERROR = -3;   // Error when opening port
        public const Int32 ERR_DEISTER_TRANSMISSION_ERROR = -4; // Transfer error
        public const Int32 ERR_DEISTER_PARA_WRONG = -5;        // Wrong parameter
        public const Int32 ERR_DEISTER_NOT_ACQUIRED = -6;      // Port not acquired
        public const Int32 ERR_DEISTER_NO_TAG = -11;      // No tag
        public const Int32 ERR_DEISTER_PROG_NOT_OK = -12;      // Program action not ok
        public const Int32 ERR_DEISTER_NO_MAD = -15;      // No MAD present
        public const Int32 ERR_DEISTER_NO_SMARTFRAME = -16;      // No Smart frame present
        public const Int32 ERR_DEISTER_TOOLONG_SMARTFRAME = -103;      // SmartFrame is too long to program
        public const Int32 ERR_DEISTER_TOOLONG_SMARTPIN = -104;      // SmartPIN is too long to program
        public const Int32 ERR_DEISTER_INVALID_SMARTPIN = -105;      // SmartPIN is invalid
        public const Int32 ERR_DEISTER_INVALID_SECTOR_KEYS = -51;      // Invalid sector keys
        public enum DEISTER_LOGIN_KEYTYPES
		{
			AA                  = 0xAA,
			BB                  = 0xBB,
			DEFAULT_AA     = 0xAD,
			DEFAULT_BB     = 0xBD,
			DEFAULT_FF     = 0xFD,
			STORED_A			= 0xAF,
			STORED_B			= 0xBF,
		}		
        public const UInt16 DESITER_SN_LEN = 11;
		#endregion
		#region Device dll imports
		[DllImportAttribute("Cpsmlib.Dll")]
		public static extern Int32 deAcquireDevice(Int32 port, [MarshalAs(UnmanagedType.LPArray)] char[] version, [MarshalAs(UnmanagedType.LPArray)] char[] serialNumber);
		[DllImportAttribute("Cpsmlib.Dll")]
		public static extern Int32 deReleaseDevice();
		[DllImportAttribute("Cpsmlib.Dll")]
		public static extern Int32 deGetCardSerial([MarshalAs(UnmanagedType.LPStr)] StringBuilder csn);
		[DllImportAttribute("Cpsmlib.Dll")]
		public static extern Int32 deGetCardSerialPoll([MarshalAs(UnmanagedType.LPStr)] StringBuilder csn);
		[DllImportAttribute("Cpsmlib.Dll")]
		public static extern Int32 deReadBlock(byte sector, byte block, [MarshalAs(UnmanagedType.LPStr)] StringBuilder csn, [MarshalAs(UnmanagedType.LPArray)] byte[] data);
		[DllImportAttribute("Cpsmlib.Dll")]
		public static extern Int32 deWriteBlock(byte sector, byte block, [MarshalAs(UnmanagedType.LPStr)] StringBuilder csn, [MarshalAs(UnmanagedType.LPArray)] byte[] data);
		[DllImportAttribute("Cpsmlib.Dll")]
		public static extern Int32 deReadMAD([MarshalAs(UnmanagedType.LPStr)] StringBuilder csn, [MarshalAs(UnmanagedType.LPArray)] byte[] data);
		[DllImportAttribute("Cpsmlib.Dll")]
		public static extern Int32 deWriteMAD([MarshalAs(UnmanagedType.LPStr)] StringBuilder csn, [MarshalAs(UnmanagedType.LPArray)] byte[] data, [MarshalAs(UnmanagedType.LPArray)] byte[] keyA, [MarshalAs(UnmanagedType.LPArray)] byte[] keyB);
		[DllImportAttribute("Cpsmlib.Dll")]
		public static extern Int32 deSetKeys(byte sector, [MarshalAs(UnmanagedType.LPArray)] byte[] keyA, [MarshalAs(UnmanagedType.LPArray)] byte[] KeyB);
		[DllImportAttribute("Cpsmlib.Dll")]
		public static extern Int32 deWriteKeys(byte sector, [MarshalAs(UnmanagedType.LPStr)] StringBuilder csn, [MarshalAs(UnmanagedType.LPArray)] byte[] keyA, [MarshalAs(UnmanagedType.LPArray)] byte[] keyB);
		[DllImportAttribute("Cpsmlib.Dll")]
		public static extern Int32 deReadSmartFrame(byte sector, byte block, [MarshalAs(UnmanagedType.LPStr)] StringBuilder csn, [MarshalAs(UnmanagedType.LPArray)] byte[] data);
		[DllImportAttribute("Cpsmlib.Dll")]
		public static extern Int32 deWriteSmartFrame(byte sector, byte block, [MarshalAs(UnmanagedType.LPStr)] StringBuilder csn, byte lengthOfBits, [MarshalAs(UnmanagedType.LPArray)] byte[] data);
		[DllImportAttribute("Cpsmlib.Dll")]
		public static extern Int32 deSendMessageOnChange(IntPtr hwnd, UInt32 msg);
		[DllImportAttribute("Cpsmlib.Dll")]
		public static extern Int32 deFromSmartFrame(ref byte length, [MarshalAs(UnmanagedType.LPArray)] byte[] smartFrame, [MarshalAs(UnmanagedType.LPArray)] byte[] data);
		[DllImportAttribute("Cpsmlib.Dll")]
		public static extern Int32 deToSmartFrame(byte length, [MarshalAs(UnmanagedType.LPArray)] byte[] data, [MarshalAs(UnmanagedType.LPArray)] byte[] smartFrame);
		#endregion
		#region Private Members
		/// <summary>
		/// Card serial buffer filled by deGetCardSerialPoll and handed unchanged to every block,
		/// frame and trailer call in this class.
		/// </summary>
		StringBuilder _csn = new StringBuilder(128);
		/// <summary>
		/// Set once the 0x51 0x20 AID has written its sector number into MAD byte 1, and cleared by
		/// OpenDevice.
		/// </summary>
		Boolean _infoPgmed = false;
		#endregion
		#region Public Methods
		public DeisterMifareDevice(SmartCardInfo.DeviceTypes type) : base(type)
        {
        }

        public override int OpenDevice(String deviceName, String port, String baud)
        {
            String comText = Resources.GetString("COM.Text");
            int len = comText.Length;
            // The port text must start with the COM prefix from the resources and be at least that
            // long, or Substring throws. For "COM3" the token is "3".
            String token = port.Substring(len, port.Length - len);
            int portIndex;
            try
            {
                // The 1-based port number becomes a 0-based index, so "3" gives 2. A non-numeric
                // token makes Convert throw, and the index falls back to 0.
                portIndex = Convert.ToInt16(token) - 1;
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
                portIndex = 0;
            }
            // The version and serial that the DLL writes into these buffers are not used.
            char[] version = new char[128];
            char[] sn = new char[128];
            Int32 err = deAcquireDevice(portIndex, version, sn);
            // Each open resets _infoPgmed, so ProgramAIDToMAD may set MAD byte 1 again after
            // reopening.
            _infoPgmed = false;
            return err;
        }
		
		/// <summary>
		/// Both flags are ignored, and the native device is released.
		/// </summary>
		public override int CloseDevice(Boolean ejectFlag, Boolean waitFlag)
		{
			return deReleaseDevice();
		}
		
		/// <summary>
		/// Opening the device only to release it again checks that the port can be acquired. An
		/// error from opening is returned in preference to the release result.
		/// </summary>
		public override int TestConnection(String deviceName, String port, String baud)
		{
			Int32 err = OpenDevice(deviceName, port, baud);
			Int32 releaseErr = deReleaseDevice();
			if (err == DEISTER_OK)
			{
				err = releaseErr;
			}
			return err;
		}
		
		public override int ReadCardSerialNumber(ref String cardSerialNumber)
		{
			// On success the polled serial is passed through ConvertCSN. On failure
			// cardSerialNumber is left as it was.
			Int32 err = deGetCardSerialPoll(_csn);
			if (err == DEISTER_OK)
			{
				    cardSerialNumber = ConvertCSN(_csn.ToString());
			}

			return err;
		}

		public override int ReadBlock(int sector, int block, Byte[] readKey, int numFmtBits, ref Byte[] data, ref int numNibbles, Boolean smartFrame, Boolean smartPIN)
		{
			// The same key is set as both key A and key B for the sector before any read path.
			deSetKeys((byte)sector, readKey, readKey);

            int err = DEISTER_OK;
            // SmartPIN decoding applies only to block 1. With smartPIN set for any other block,
            // the call falls through to the SmartFrame or plain read.
            if (smartPIN && (block == 1))
            {				
                err = deReadBlock((byte)sector, (byte)block, _csn, data);
                if (err == DEISTER_OK)
                {
					// DecodePIN leaves a byte count in numNibbles. That many decoded bytes are
					// copied back into data, and the count is then doubled, so 4 bytes report 8
					// nibbles. A decode failure becomes ERR_DEISTER_INVALID_SMARTPIN.
					Byte[] encodedData = new Byte[17];
					err = DecodePIN(data, ref numNibbles, ref encodedData);
					if (err == DEISTER_OK)
					{
						for (Int32 i = 0; i < numNibbles; i++) 
						{
							data[i] = encodedData[i];
						}
						numNibbles *= 2;
					}
					else
					{
						err = ERR_DEISTER_INVALID_SMARTPIN;
					}
				}
			}
			else if (smartFrame)
			{
				err = deReadSmartFrame((byte)sector, (byte)block, _csn, data);
				// A positive result is a bit count, reported as nibbles with the remainder
				// dropped: 32 gives 8 and 26 gives 6. Zero or negative results pass through.
				if(err > DEISTER_OK)
				{
					numNibbles = err / 4;
					err = DEISTER_OK;
				}
			}
			else
			{
				err = deReadBlock((byte)sector, (byte)block, _csn, data);
				// A plain read reports a full 16-byte block, 32 nibbles, whatever the result code.
				numNibbles = 32;
			}
			// A -1 from any path is reported as ERR_DEISTER_INVALID_SECTOR_KEYS. The SmartPIN
			// error set above is not affected.
			if (err == ERR_DEISTER_FAIL)
			{
				err = ERR_DEISTER_INVALID_SECTOR_KEYS;
			}
		
			return err;
		}


        public override int WriteBlock(int sector, int block, Byte[] writeKey, Byte[] readKey, Byte[] data, int numBits, Boolean smartFrame, Boolean smartPIN)
        {
			// The trailer is checked, and possibly rewritten, using the read and write keys. Any
			// error there stops the write before data is touched.
			int err = CheckTransportState(sector, readKey, writeKey);
			if (err != DEISTER_OK)
			{
				return err;
			}
			// The write key is then set as both key A and key B, replacing the keys that
			// CheckTransportState set.
			deSetKeys((byte)sector, writeKey, writeKey);
            err = DEISTER_OK;
			if (smartPIN && (block == 1))
			{
				Byte[] encodedData = new Byte[17];
				// The PIN is encoded into a 16-byte block. The bit count is rounded up to whole
				// bytes, so any part byte is kept.
				err = EncodePIN(data, (numBits + 7) / 8, ref encodedData);
				if (err == DEISTER_OK)
				{
					err = deWriteBlock((byte)sector, (byte)block, _csn, encodedData);
				}
				else
				{
					err = ERR_DEISTER_TOOLONG_SMARTPIN;
				}
			}
			else if (smartFrame)
			{
				// Here -1 becomes ERR_DEISTER_TOOLONG_SMARTFRAME, so the remapping below does not
				// see it.
				err = deWriteSmartFrame((byte)sector, (byte)block, _csn, (byte)numBits, data);
				if(err == -1)
				{
					err = ERR_DEISTER_TOOLONG_SMARTFRAME;
				}
			}
			else
			{
				err = deWriteBlock((byte)sector, (byte)block, _csn, data);
			}
			// ERR_DEISTER_PROG_NOT_OK from any path becomes ERR_DEISTER_INVALID_SECTOR_KEYS.
			// Unlike ReadBlock, a plain -1 is returned as is.
			if (err == ERR_DEISTER_PROG_NOT_OK)
			{
				 err = ERR_DEISTER_INVALID_SECTOR_KEYS;
			}
		
			return err;
		}
		
		public override int ProgramSectorKeys(Int32 sector, Byte[] readKey, Byte[] writeKey, Byte[] newReadKey, Byte[] newWriteKey)
		{
			// Builds a sector trailer with the new key A in bytes 0-5, the access bytes in 6-9 and
			// the new key B in 10-15. Both new keys need at least 6 bytes. The trailer is written
			// to block 3 through WriteBlock, so CheckTransportState runs first with the current
			// keys.
			Byte[] data = new Byte[17];
			data[0] = newReadKey[0];
			data[1] = newReadKey[1];
			data[2] = newReadKey[2];
			data[3] = newReadKey[3];
			data[4] = newReadKey[4];
			data[5] = newReadKey[5];
			data[6] = 0x78;
			data[7] = 0x77;
			data[8] = 0x88;
			data[9] = 0xC1;	// standard access bits
			data[10] = newWriteKey[0];
			data[11] =	newWriteKey[1];
			data[12] =	newWriteKey[2];
			data[13] =	newWriteKey[3];
			data[14] =	newWriteKey[4];
			data[15] =	newWriteKey[5];
			
			return WriteBlock(sector, 3, writeKey, readKey, data, 0, false, false);
		}

		public override int ReadAIDSfromMAD(Byte[] readKey, Byte[] data)
		{
			// Reads sector 0 blocks 1 and 2 with readKey and copies 16 bytes of each into data,
			// which must hold 32 bytes. data is left untouched unless both reads succeed.
			Byte[] data1 = new Byte[17];
			Byte[] data2 = new Byte[17];
            int err = DEISTER_OK;
			Int32 numNibbles = 0;
			err = ReadBlock(0, 1, readKey, 0, ref data1, ref numNibbles, false, false);
			if (err == DEISTER_OK)
			{
				err = ReadBlock(0, 2, readKey, 0, ref data2, ref numNibbles, false, false);
				if (err == DEISTER_OK)
				{
					for (Int32 i = 0; i < 16; i++)
					{
						data[i] = data1[i];
					}
					for (Int32 i = 0; i < 16; i++)
					{
						data[i + 16] = data2[i];
					}
				}
			}		
			return err;
		}

		public override int ProgramAIDToMAD(Byte[] AID, Int32 sector, Byte[] readKey, Byte[] writeKey)
		{
			Byte[] data1 = new Byte[17];
			Byte[] data2 = new Byte[17];
            int err = DEISTER_OK;
			Int32 numNibbles = 0;
			// Both MAD blocks are read first because the CRC below covers the whole directory and
			// unchanged entries must be kept.
			err = ReadBlock(0, 1, readKey, 0, ref data1, ref numNibbles, false, false);
			if (err == DEISTER_OK)
			{
				err = ReadBlock(0, 2, readKey, 0, ref data2, ref numNibbles, false, false);
				if (err == DEISTER_OK)
				{
					// Each sector has a 2-byte entry. Sectors 1-7 sit in block 1 at sector*2, so
					// sector 5 uses bytes 10-11. Sectors 8-15 sit in block 2 at (sector-8)*2, so
					// sector 10 uses bytes 4-5. A sector of 16 or more returns
					// ERR_DEISTER_PARA_WRONG before anything is written.
					if (sector > 0 & sector < 8)
					{
						data1[(sector * 2)] = AID[0];
						data1[(sector * 2) + 1] = AID[1];
					}
					else if (sector < 16)
					{
						data2[((sector - 8) * 2)] = AID[0];
						data2[((sector - 8) * 2) + 1] = AID[1];
					}
					else
					{
						return ERR_DEISTER_PARA_WRONG;
					}
					// For the 0x51 0x20 AID, byte 1 of block 1 receives the sector number, but
					// only on the first such call since OpenDevice.
					if (AID[0] == 0x51 & AID[1] == 0x20 & !_infoPgmed)
					{
						data1[1] = (byte)sector;
						_infoPgmed = true;
					}
					data1[0] = 0;	// force this to zero to compute correctly
					// ComputeCRC covers both blocks, so block 1 is rewritten even when the entry
					// itself lies in block 2.
					data1[0] = ComputeCRC(data1, data2);
					err = WriteBlock(0, 1, writeKey, readKey, data1, 0, false, false);
					if (err == DEISTER_OK)
					{
						// Block 2 is written only when the entry lies there. If the block 1 write
						// fails, block 2 is not attempted.
						if (sector > 7)
						{
							err = WriteBlock(0, 2, writeKey, readKey, data2, 0, false, false);
						}
					}
				}
			}
			return err;
		}

        //HF only
        public override String ReadFile(PCSCUtils SCReader, Byte[] AID, Int32 fileNo,
                Byte[] cardMasterKey, Byte[] applicationMasterKey, Byte[] applicationROKey, Byte[] applicationROKeyNo, 
                   ref Byte[] data)
        {
            return "";
        }

        //HF only
        public override String WriteFile(PCSCUtils SCReader, Byte[] AID, Int32 fileNo,
                Byte[] currentCMK, Byte[] currentAPPMK, Byte[] currentAPPVK, Byte[] currentOCPSK, Byte[] currentAPPVKNo,
                Byte[] newCMK, Byte[] newAPPMK, Byte[] newAPPVK, Byte[] newOCPSK, Byte[] newAPPVKNo,
                ref Byte[] data, Boolean formatCard, Int32 formatLength = 0)
        {
            return "";
        }

        public override void PrintPage(Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
			// This reader does not print, so the page is cancelled.
			e.Cancel = true;
			e.HasMorePages = false;
        }
		
		public override String GetErrorString(Int32 errNum)
		{
			String s = "";
			// Each known code maps to resource text, and ERR_DEISTER_PARA_WRONG uses the invalid
			// sector/block text. Any other code gives the unknown-error text followed by the
			// number, so -7 gives that text and then "-7".
			switch (errNum)
			{
				case ERR_DEISTER_FAIL:
					s = Resources.GetString("GeneralFailureError.Text");
					break;
				case ERR_DEISTER_UNKNOWN_PORT:
					s = Resources.GetString("UnknownPortError.Text");
					break;
				case ERR_DEISTER_OPEN_PORT_ERROR:
					s = Resources.GetString("OpenPortError.Text");
					break;
				case ERR_DEISTER_TRANSMISSION_ERROR:
					s = Resources.GetString("TransmissionError.Text");
					break;
				case ERR_DEISTER_PARA_WRONG:
					s = Resources.GetString("InvalidSecBlockError.Text");
					break;
				case ERR_DEISTER_NOT_ACQUIRED:
					s = Resources.GetString("DeviceAcqiredError.Text");
					break;
				case ERR_DEISTER_NO_TAG:
					s = Resources.GetString("NoCardError.Text");
					break;
				case ERR_DEISTER_PROG_NOT_OK:
					s = Resources.GetString("ProgramError.Text");
					break;
				case ERR_DEISTER_NO_MAD:
					s = Resources.GetString("NoMadError.Text");
					break;
				case ERR_DEISTER_NO_SMARTFRAME:
					s = Resources.GetString("NoSmartFrameError.Text");
					break;
				case ERR_DEISTER_INVALID_SECTOR_KEYS:
					s = Resources.GetString("InvalidSectorKeysError.Text");
					break;
				case ERR_DEISTER_TOOLONG_SMARTFRAME:
					s = Resources.GetString("SmartFrameDataToLong.Text");
					break;
				case ERR_DEISTER_TOOLONG_SMARTPIN:
					s = Resources.GetString("SmartPinToLong.Text");
					break;
				case ERR_DEISTER_INVALID_SMARTPIN:
					s = Resources.GetString("SmartPinInvalid.Text");
					break;
				default:
					s = Resources.GetString("UnknownError.Text");
					s += errNum.ToString();
					break;
			}
			return s;
		}
		#endregion
		#region Private Methods
        private Int32 CheckTransportState(Int32 sector, Byte[] readKey, Byte[] writeKey)
        {
			// Sets readKey as key A and writeKey as key B, then reads trailer block 3. A read
			// failure is returned as is.
			deSetKeys((byte)sector, readKey, writeKey);
			Byte[] data = new Byte[17];
			Int32 err = deReadBlock((byte)sector, 3, _csn, data);
			if (err == 0)
			{
				// The trailer is rewritten by SetAccessBits only when access bytes 6-8 equal FF 07
				// 80. Any other value leaves it alone and returns success.
				if (data[6] == 0xFF && data[7] == 0x07 && data[8] == 0x80)
                {
                    err = SetAccessBits(sector, readKey, writeKey);
                }
                else
                {
                    err = DEISTER_OK;
                }
			}
			return err;
        }

        private Int32 SetAccessBits(Int32 sector, Byte[] readKey, Byte[] writeKey)
        {
			// Uses the same trailer layout as ProgramSectorKeys, with readKey and writeKey kept as
			// keys A and B. It calls deWriteBlock directly, so it does not loop back into
			// CheckTransportState.
			Byte[] data = new Byte[17];
			data[0] = readKey[0];
			data[1] = readKey[1];
			data[2] = readKey[2];
			data[3] = readKey[3];
			data[4] = readKey[4];
			data[5] = readKey[5];
			data[6] = 0x78;
			data[7] = 0x77;
			data[8] = 0x88;
			data[9] = 0xC1;	// standard access bits
			data[10] = writeKey[0];
			data[11] =	writeKey[1];
			data[12] =	writeKey[2];
			data[13] =	writeKey[3];
			data[14] =	writeKey[4];
			data[15] =	writeKey[5];
			return deWriteBlock((byte)sector, 3, _csn, data);
        }

        #endregion
    }
}
