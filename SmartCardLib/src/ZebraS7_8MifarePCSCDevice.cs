/*
 * Drives a MIFARE Classic card held in a Zebra card printer's encoder through a PC/SC wrapper held
 * in _pcsc. OpenDevice moves the card to the encoder and creates that wrapper, so it must run
 * before any card call, and CloseDevice disconnects, ejects the card and clears the wrapper again.
 * Every block read or write goes through VerifyKey, which reconnects, loads a six-byte key and
 * authenticates the target block. Card status 0x9000 is turned into GARDERIO_OK, and other codes
 * are returned unchanged. Writes first inspect the sector trailer and may rewrite its access
 * bytes. SmartPIN and SmartFrame payloads are converted before writing and after reading.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Drawing.Printing;
using IniFileLib;
using System.Windows.Forms;
using SDKsHelpS78Class;
using System.Runtime.InteropServices;


namespace SmartCardLib
{
	public class ZebraS7_8MifarePCSCDevice : SmartCard
	{
		#region 'Garderio Error Messages'
		/// <summary>
		/// These codes share one int return space with raw PC/SC results and card status words, so
		/// callers can pass any of them to GetErrorString.
		/// </summary>
		public const int GARDERIO_OK                       = 0;
		public const int ERR_NO_PCSC_CLASS              = 0x1101;
		public const int ERR_GARDERIO_INVALID_CSN_LENGTH   = 0x1103;
		public const int ERR_GARDERIO_INVALID_SECTOR       = 0x1105;
		public const int ERR_GARDERIO_INVALID_SMARTPIN     = 0x1107;
		public const int ERR_GARDERIO_SMARTPIN_TOOLONG     = 0x1109;
		public const int ERR_GARDERIO_SMARTFRAME_TOOLONG   = 0x1111;
		public const int ERR_GARDERIO_EXCEPTION            = 0x100;
		public const int ERR_GARDERIO_INVALID_KEY	        = 0x6F7;
		public const int MIFARE_KEY_INPUT = 0;
		#endregion

		/// <summary>
		/// Native SmartFrame converters. The length is a bit count, and the framed form fits one
		/// 16-byte block.
		/// </summary>
		[DllImport("Cpsmlib.Dll")]
		public static extern int deFromSmartFrame(ref byte length, [MarshalAs(UnmanagedType.LPArray)] byte[] smartFrame, [MarshalAs(UnmanagedType.LPArray)] byte[] data);
		[DllImport("Cpsmlib.Dll")]
		public static extern int deToSmartFrame(byte length, [MarshalAs(UnmanagedType.LPArray)] byte[] data, [MarshalAs(UnmanagedType.LPArray)] byte[] smartFrame);

		/// <summary>
		/// Stays null until OpenDevice runs and is set back to null by CloseDevice, so card calls
		/// made outside that window dereference null.
		/// </summary>
		private PCSC         _pcsc = null;
		public bool isZXP8 = false;
		public string m_strPrName;
		public SDKsHelpS78Class.ZeBraS78Printer _ZeBraS78Printer = null;

		/// <summary>
		/// Text reported for ERR_GARDERIO_EXCEPTION. It is cleared at the start of OpenDevice,
		/// CloseDevice and ReadCardSerialNumber.
		/// </summary>
		string _exceptionMessage = "";

		/// <summary>
		/// Creates a new instance of the ZebraS7_8MifarePCSCDevice class.
		/// </summary>
		/// <param name="type"></param>
		public ZebraS7_8MifarePCSCDevice(SmartCardInfo.DeviceTypes type, string strPName) : base(type)
		{
			m_strPrName = string.Empty;
			m_strPrName = strPName;
			_ZeBraS78Printer = new SDKsHelpS78Class.ZeBraS78Printer();
		}

		public override int OpenDevice(string deviceName, string port, string baud)
		{
			DisplayStatus("OpenDevice.Text");
			_deviceName = deviceName;
			if (deviceName == "")
			{
				// An empty device name falls back to this fixed printer name.
				_deviceName = "HDP5000 Card Printer";
			}
			_port = port;

			_exceptionMessage = "";
			int  retCode = 0;
            #region Connect to Garderio
            UpdateStatus();
			// The printer name is matched in upper case, so "Series 8" in any casing sets isZXP8.
			// Nothing here resets the flag to false.
			if(Regex.IsMatch(m_strPrName.ToUpper(), @"SERIES 8"))
            {
				isZXP8 = true;
            }
			// The card has to be at the encoder before any PC/SC connect can reach it.
			_ZeBraS78Printer.MoveCardToEncoder(isZXP8);
			UpdateStatus();
            if (retCode == 0)
			{
				// create a PCSC object
				_pcsc = new PCSC(Resources);
				if (_pcsc == null)
				{
					retCode = ERR_NO_PCSC_CLASS;
				}
            }
            #endregion
            CloseStatus();
            return retCode;
        }

		public override int CloseDevice(bool ejectFlag, bool waitFlag)
        {
            #region Disconnect
            int retCode = 0;
			_exceptionMessage = "";

			if (_pcsc != null)
			{
				retCode = (int)_pcsc.Disconnect(ejectFlag);
				_pcsc = null;
			}
			// The card is ejected whether or not a PC/SC connection was open.
			_ZeBraS78Printer.RejectCard();
			if (waitFlag)
			{
				// the following is added because card is dropped if removed from printer
				// before it is seeked back to start and reclaimed.
				if (Type == SmartCardInfo.DeviceTypes.RFID)
				{
					// This wait only happens when the caller asks for it and the device type is
					// RFID.
					Thread.Sleep(45000);	// 45 seconds
				}
            }
            #endregion
            CloseStatus();
            return 0;
        }

        public override int TestConnection(string deviceName, string port, string baud)
        {
            #region Test Connection
            // Reports success without talking to the printer or the reader.
            int retCode = GARDERIO_OK;
            #endregion
            return retCode;
        }

        public override int ReadCardSerialNumber(ref string cardSerialNumber)
        {
            #region Read Card Serial Number
            int retCode = 0;
			byte[] gUID = null;
			UInt32 responseCode = 0;

			_exceptionMessage = "";

			responseCode = _pcsc.Connect(_port);
			// Connect success is compared with 0, while GetUID success is the card status 0x9000.
			if (responseCode == 0)
			{
				responseCode = _pcsc.GetUID(ref gUID,ref retCode);
				if (responseCode == 0x9000)
				{
					responseCode = GARDERIO_OK;
					// retCode holds the UID length in bytes. The bytes are printed in reverse
					// order as lowercase hex, so UID bytes 01 02 03 04 become "04030201".
					if (retCode == 4)
					{
						cardSerialNumber = String.Format("{0,2:x2}{1,2:x2}{2,2:x2}{3,2:x2}", gUID[3], gUID[2], gUID[1], gUID[0]);
					}
					else if (retCode == 7)
					{
						cardSerialNumber = String.Format("{0,2:x2}{1,2:x2}{2,2:x2}{3,2:x2}{4,2:x2}{5,2:x2}{6,2:x2}", gUID[6], gUID[5], gUID[4], gUID[3], gUID[2], gUID[1], gUID[0]);
					}
					else if (retCode == 10)
					{
						cardSerialNumber = String.Format("{0,2:x2}{1,2:x2}{2,2:x2}{3,2:x2}{4,2:x2}{5,2:x2}{6,2:x2}{7,2:x2}{8,2:x2}{9,2:x2}", gUID[9], gUID[8], gUID[7], gUID[6], gUID[5], gUID[4], gUID[3], gUID[2], gUID[1], gUID[0]);
					}
					else
					{
						responseCode = ERR_GARDERIO_INVALID_CSN_LENGTH;
					}
				}
				// A failed UID read or an unsupported UID length leaves the card disconnected. A
				// failed Connect returns its own code without a disconnect.
				if (responseCode != 0)
				{
					_pcsc.Disconnect(false);
				}
			}

            return (int)responseCode;
            #endregion
        }

        public override int ReadBlock(int sector, int block, byte[] readKey, int numFmtBits, ref byte[] data, ref int numNibbles, bool smartFrame,bool smartPIN)
        {
            #region Read Block
            int retCode = 0;
            DisplayStatus("ReadBlock.Text",sector);
			UInt32 responseCode = 0;
			// Linear block number for four-block sectors, for example sector 2, block 1 gives 9.
			UInt32 secBlock = (UInt32)sector * 4 + (UInt32)block;

			responseCode = VerifyKey(0x60, readKey, sector, block);
            UpdateStatus();
			if (responseCode == 0x9000)
			{
				responseCode = _pcsc.ReadBinary((byte)(secBlock),16,ref data,ref retCode);
				if(responseCode == 0x9000)
				{
					responseCode = GARDERIO_OK;
					// SmartPIN decoding applies only to block 1. Other blocks fall through to
					// SmartFrame or raw handling.
					if (smartPIN && block == 1)
					{
						Byte[] temp = new Byte[17];
						responseCode = (UInt32)DecodePIN(data, ref numNibbles, ref temp);
						if (responseCode == 0)
						{
							for (int i = 0; i < numNibbles; i++)
							{
								data[i] = temp[i];
							}
							// DecodePIN reports a byte count. After the bytes are copied, the
							// count is doubled into nibbles, so 3 bytes give 6 nibbles.
							numNibbles = numNibbles * 2;
						}
						else
						{
							responseCode = ERR_GARDERIO_INVALID_SMARTPIN;
						}
					}
					else if(smartFrame)
					{
						byte length = 0;
						Byte[] tempData = new Byte[17];
						// A nonzero result from the native decoder is returned to the caller as it
						// stands.
						responseCode = (UInt32)deFromSmartFrame(ref length, data, tempData);
						if(responseCode == 0)
						{
							// length is in bits, so 26 bits give 6 whole nibbles and 4 bytes after
							// rounding up.
							numNibbles = length/4;
							int numBytes = ((length % 8) == 0) ? length/8 : (length/8) + 1;
							for(int i = 0; i < numBytes; i++)
							{
								data[i] = tempData[i];
							}
						}
					}
					else
					{
						// An unformatted block is a full 16 bytes, which is 32 nibbles.
						numNibbles = 32;
					}
				}
				else
				{
					CloseStatus();
				}
			}
			else
			{
				CloseStatus();
			}
			
			return (int)responseCode;
            #endregion
        }

		public override int WriteBlock(int sector, int block, byte[] writeKey, byte[] readKey, byte[] data, int numBits, bool smartFrame,bool smartPIN)
		{
            #region Write Block
			UInt32 responseCode = 0;
			UInt32 secBlock = (UInt32)sector * 4 + (UInt32)block;
			DisplayStatus("WriteBlock.Text", sector);
            //1 - check if transport lock in place
            responseCode = CheckTransportState(sector, readKey, writeKey);
            if (responseCode != 0x9000)
			{
				CloseStatus();
				return (int)responseCode;
			}

			// The data write authenticates with writeKey under key type 0x61, while the trailer
			// check used readKey under 0x60.
			responseCode = VerifyKey(0x61, writeKey, sector, block);
			if (responseCode == 0x9000)
			{
				int retLength = 0;
                UpdateStatus();
				if (smartPIN && block == 1)
				{
					Byte[] tempData = new Byte[17];
					// Bits are rounded up to whole bytes, so 20 bits give 3 bytes.
					responseCode = (UInt32)EncodePIN(data, (numBits + 7)/8, ref tempData);
					if (responseCode == 0)
					{
						responseCode = _pcsc.WriteBinary((byte)secBlock, 16, tempData,ref retLength);
					}
					else
					{
						responseCode = ERR_GARDERIO_SMARTPIN_TOOLONG;
					}
				}
				else if(smartFrame)
				{
					Byte[] tempData = new Byte[17];
					responseCode = (UInt32)deToSmartFrame((byte)numBits, data, tempData);
					if(responseCode == 0)
					{
						responseCode = _pcsc.WriteBinary((byte)secBlock, 16, tempData,ref retLength);
					}
					else if (responseCode == 0xFFFFFFFF)
					{
						responseCode = ERR_GARDERIO_SMARTFRAME_TOOLONG;
					}
				}
				else
				{
					responseCode = _pcsc.WriteBinary((byte)secBlock, 16, data,ref retLength);
				}
			}
			else
			{
				CloseStatus();
			}
			// Only the 0x9000 success status is mapped to GARDERIO_OK.
			if (responseCode == 0x9000)
			{
				responseCode = GARDERIO_OK;
			}
			return (int)responseCode;
            #endregion
        }
        /// <summary>
        /// Programs the keys for a particular sector.  Empty keys are ignored. 
        /// </summary>
        /// <returns>One of the GARDERIO_XXX return codes or an integer exception.</returns>
        public override int ProgramSectorKeys(int sector, byte[] readKey, byte[] writeKey, byte[] newReadKey, byte[] newWriteKey)
        {
            #region Program Sector Keys
			int responseCode = 0;

			// Key programming is done entirely by the base-class routine.
			responseCode = WriteMifareKeys(sector, readKey, writeKey, newReadKey, newWriteKey);

			return responseCode;
            #endregion
        }

        #region MAD Method
        /// <summary>
        /// This method attempts to retrieve AID's (application identifiers) from the
        /// the sector zero Mifare Application Directory (MAD).  
        /// </summary>
        /// <returns>One of the GARDERIO_XXX return codes or an integer exception.</returns>
        public override int ReadAIDSfromMAD(byte[] readKey, byte[] data)
        {
            #region Read AIDS from MAD
			int responseCode = 0;

			responseCode = ReadMifareAIDS(readKey, data);

			return responseCode;
            #endregion
        }
        /// <summary>
        /// A method to program an AID into the Mifare MAD.  If all 15 AID's are used already, the
        /// ERR_GARDERIO_INVALID_SECTOR return code is returned.
        /// </summary>
        /// <returns>One of the GARDERIO_XXX return codes or an integer exception.</returns>
        public override int ProgramAIDToMAD(byte[] AID, int sector, byte[] readKey, byte[] writeKey)
        {
            #region Program AID to MAD
			int responseCode = 0;

			responseCode = WriteMifareAIDS(AID, sector, readKey, writeKey);

			// WriteMifareAIDS reports 1 when no directory slot is free, and that case is mapped to
			// the invalid-sector code.
			if (responseCode == 1)
				responseCode = ERR_GARDERIO_INVALID_SECTOR;
            return responseCode;
            #endregion
        }
        #endregion

        /// <summary>
        /// Retrieve the contents of a file for a particular sector.  Only used 
        /// with DESFire cards.
        /// </summary>
        /// <returns>An empty string.</returns>
        public override string ReadFile(PCSCUtils SCReader, byte[] AID, int fileNo, byte[] cardMasterKey, byte[] applicationMasterKey, 
										byte[] applicationROKey, byte[] applicationROKeyNo, ref byte[] data)
        {
            // MIFARE Classic has no files, so this file read does no I/O and returns an empty
            // string.
            return "";
        }
        /// <summary>
        /// Program a file for a particular sector..  Only used 
        /// with DESFire cards.
        /// </summary>
        /// <returns>An empty string.</returns>
        public override string WriteFile(PCSCUtils SCReader,byte[] AID, int fileNo, byte[] currentCMK, byte[] currentAPPMK, 
										byte[] currentAPPVK, byte[] currentOCPSK, byte[] currentAPPVKNo,
										byte[] newCMK, byte[] newAPPMK, byte[] newAPPVK, byte[] newOCPSK, byte[] newAPPVKNo,
										ref byte[] data, bool formatCard , int formatLength = 0)
        {
            // Like ReadFile, this file write does no I/O and returns an empty string.
            return "";
        }

        #region PRINT TEST CARD
        /// <summary>
        /// This is The Print Procedure
        /// </summary>
        public override void PrintPage(object sender, PrintPageEventArgs e)
        {
        }
        #endregion

        public override string GetErrorString(int errNum)
        {
            #region Get Error String
            string error = "";

			switch (errNum)
			{
				// 0x100 is ERR_GARDERIO_EXCEPTION. Its text comes from _exceptionMessage.
				case 0x100:
					error = _exceptionMessage;
					break;
				case ERR_GARDERIO_INVALID_KEY:
					error = Resources.GetString("InvalidSectorKeysError.Text");
					break;
				case ERR_NO_PCSC_CLASS:
					error = Resources.GetString("NoPCSCClassError.Text");
					break;
				case ERR_GARDERIO_INVALID_CSN_LENGTH:
					error = Resources.GetString("CSNLengthError.Text");
					break;
				case ERR_GARDERIO_INVALID_SECTOR:
					error = Resources.GetString("InvalidSecBlockError.Text");
					break;
				case ERR_GARDERIO_INVALID_SMARTPIN:
					error = Resources.GetString("SmartPinInvalid.Text");
					break;
				case ERR_GARDERIO_SMARTPIN_TOOLONG:
					error = Resources.GetString("SmartPinToLong.Text");
					break;
				case ERR_GARDERIO_SMARTFRAME_TOOLONG:
					error = Resources.GetString("SmartFrameDataToLong.Text");
					break;
				default:
					// Unknown codes are handed to the PC/SC wrapper.
					error = (_pcsc ?? new PCSC(Resources)).GetErrorString(errNum);
					break;
			}

			return error;
            #endregion
        }

        #region UTIL METHODS
        /// <summary>
        /// Returns 0x9000 when the trailer does not need changing. Otherwise it returns the first
        /// failing status or the result of the trailer rewrite.
        /// </summary>
        private UInt32 CheckTransportState(int sector, byte[] readKey, byte[] writeKey)
        {
			UInt32 responseCode = 0;
			// Block 3 of each four-block sector is its trailer, for example sector 2 uses block
			// 11.
			UInt32 secBlock = (UInt32)sector * 4 + 3;
			responseCode = VerifyKey(0x60, readKey, sector, 3);
			if (responseCode == 0x9000)
			{
				int bytesRet = 0;
				Byte[] data = null;
				responseCode = _pcsc.ReadBinary((byte)(secBlock), 16, ref data, ref bytesRet);
				if(responseCode == 0x9000)
				{
					// Bytes 6 to 8 of the trailer hold the access bytes. Only this exact value
					// triggers the rewrite that the WriteBlock comment calls the transport lock.
					if (data[6] == 0xFF && data[7] == 0x07 && data[8] == 0x80)
					{
						responseCode = SetAccessBits(sector, readKey, writeKey);
					}
				}
			}
			return responseCode;
		}
		/// <summary>
		/// Builds a 16-byte trailer from readKey, fixed access bytes and writeKey, then writes it
		/// over the sector trailer. Both keys need at least six bytes.
		/// </summary>
		private UInt32 SetAccessBits(int sector, byte[] readKey, byte[] writeKey)
		{
			int retCode = 0;
			byte[] data = new byte[17];
			byte trailerBlock = (byte)(sector * 4 + 3);

			// The trailer layout is key bytes 0 to 5, access bytes 6 to 9 and key bytes 10 to 15.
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
			// Only the first 16 of the 17 buffer bytes are sent.
			UInt32 responseCode = _pcsc.WriteBinary(trailerBlock, 16, data, ref retCode);
			return responseCode;
		}
		/// <summary>
		/// Verifies the key and authenticates to the block so that the block can be read or written to
		/// </summary>
		/// <param name="keyType">
		/// 0x60 for reading or 0x61 for writing
		/// </param>
		/// <param name="key">
		/// Key Value
		/// </param>
		/// <param name="sector">
		/// Sector of Mifare to Authenticate
		/// </param>
		/// <param name="block">
		/// Block in the sector of the Mifare.
		/// </param>
		/// <returns></returns>
		private UInt32 VerifyKey(byte keyType, byte[] key, int sector, int block)
		{
			UInt32 responseCode = 0;

			// The Connect result is overwritten, so only LoadKey and authentication decide the
			// outcome. Each call reconnects before loading the key.
			responseCode = _pcsc.Connect(_port);
			responseCode = _pcsc.LoadKey(keyType, key, 6);
			if (responseCode == 0x9000)
			{
				// The block must lie in the sector being authenticated, and sector times four plus
				// block is cast to a byte.
				byte secBlock = (byte)(sector * 4 + block);
				responseCode = _pcsc.AuthenticateMifareKey(keyType, secBlock);
			}
			return responseCode;
		}
        #endregion
    }
}
