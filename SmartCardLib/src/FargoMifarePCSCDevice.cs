using System;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Threading;
using System.Runtime.InteropServices;
using Fargo.PrinterSDK;
using IniFileLib;

namespace SmartCardLib
{
	/// <summary>
	/// Class implementing the MIFARE Card functions using Fargo's Movement.dll methods and a PC/SC reader.
	/// </summary>
	public class FargoMifarePCSCDevice : SmartCard
	{
		/// <summary>
		/// Codes 0x11xx are this class's own. Any code not listed in GetErrorString is translated
		/// by the PC/SC class.
		/// </summary>
		public const int MIFARE_KEY_INPUT			= 0x00;
		public const int FARGO_OK					= 0x00;
		public const int ERR_NO_PCSC_CLASS			= 0x1101;
		public const int ERR_FARGO_INVALID_CSN_LENGTH	= 0x1103;
		public const int ERR_FARGO_INVALID_SECTOR	= 0x1105;
		public const int ERR_FARGO_INVALID_SMARTPIN	= 0x1107;
		public const int ERR_FARGO_SMARTPIN_TOOLONG	= 0x1109;
		public const int ERR_FARGO_SMARTFRAME_TOOLONG	= 0x1111;
		public const int ERR_FARGO_EXCEPTION		= 0x100;	// Internal error
		public const int ERR_FARGO_INVALID_KEY		= 0x6F7;	// Internal error

		PCSC _pcsc                                  = null;
		Movement _movement							= null;
		string _exceptionMessage					= "";

		// Declared function from the scardsyn.dll.
		[DllImport("scardsyn.dll", EntryPoint = "SCardCLMifareStdAuthent", SetLastError = true)]
		internal static extern uint SCardCLMifareStdAuthent(uint hCard, uint blockNumber, byte authenticationMode,
			byte accessType, byte keyNumber, byte[] key, uint keyLength);
		
		// Declared function from the CPSMLib.DLL.
		[DllImport("Cpsmlib.Dll", EntryPoint = "deFromSmartFrame")]
		public static extern int deFromSmartFrame(ref byte length,
			[MarshalAs(UnmanagedType.LPArray)] byte[] smartFrame,
			[MarshalAs(UnmanagedType.LPArray)] byte[] data);

		// Declared function from the CPSMLib.DLL.
		[DllImport("Cpsmlib.Dll", EntryPoint = "deToSmartFrame")]
		public static extern int deToSmartFrame(byte length, 
			[MarshalAs(UnmanagedType.LPArray)] byte[] data, 
			[MarshalAs(UnmanagedType.LPArray)] byte[] smartFrame);
		
		/// <summary>
		/// Constructor method.
		/// </summary>
		/// <param name="type">The smart card type.</param>
		public FargoMifarePCSCDevice(SmartCardInfo.DeviceTypes type) : base(type)
		{
		}

		/// <summary>
		/// Method to open the card device.
		/// </summary>
		/// <param name="deviceName">The name of the reader device.</param>
		/// <param name="port">The port the device is connected to.</param>
		/// <param name="baud">The baud rate of the device.</param>
		/// <returns>Either a value of 0 for success or a non-zero error code.</returns>
		public override int OpenDevice(string deviceName, string port, string baud)
		{
			DisplayStatus("OpenDevice.Text");
			_deviceName = deviceName;

			// Default to the base device name.
			if (deviceName == "")
			{
				// An empty name falls back to a fixed printer name.
				_deviceName = "HDP5000 Card Printer";
			}
			_port = port;
			
			_exceptionMessage = "";
			int retVal        = 0;
			UpdateStatus();
			try
			{
				// On failure _movement stays null and no PC/SC object is created.
				_movement = new Movement(_deviceName);
			}
			catch (Exception exp)
			{
				// Clear out all values and attempt to open again.
				_movement         = null;
				_exceptionMessage = exp.Message;
				retVal            = ERR_FARGO_EXCEPTION;
			}

			UpdateStatus();
			if (retVal == 0)
			{
				// If the Fargo MIFARE device opens, then it must be an HDP5000 where there
				// in no supporting .dll.  As a result, Fargo recommended that we use the
				// .dll for the standard PC/SC device.
				_pcsc = new PCSC(Resources);
				// The reader connection itself is made later, in ReadCardSerialNumber.
				if (_pcsc == null)
				{
					retVal = ERR_NO_PCSC_CLASS;
				}
			}
			CloseStatus();
			return retVal;
		}

		/// <summary>
		/// Method to close the card device.
		/// </summary>
		/// <param name="ejectFlag">A flag to determine if the card is to be ejected.</param>
		/// <param name="waitFlag">A flag to determine if to wait for the card to reach the tray.</param>
		/// <returns>0 after building the card.</returns>
		public override int CloseDevice(bool ejectFlag, bool waitFlag)
		{
			int retVal = 0;

			_exceptionMessage   = "";
			// Close the device.
			if (_pcsc != null)
			{
				// The reader is disconnected before the card is moved. retVal is set here, but the
				// method returns 0 in every case.
				retVal = (int)_pcsc.Disconnect(ejectFlag);
				_pcsc  = null;
			}

			// Eject the card.
			if (_movement != null)
			{
				if (ejectFlag)
				{
					UpdateStatus();
					try
					{
						_movement.MoveTo(Station.PrintExit);
					}
					catch (Exception exp)
					{
						// Clear out all values and attempt to open again.
						retVal            = ERR_FARGO_EXCEPTION;
						_exceptionMessage = exp.Message;
					}
					// _movement is only released when ejecting. Otherwise it is kept.
					_movement = null;
				}
			}
			if (waitFlag)
			{
				// Delay to allow time for the card to hit the tray completely.
				if (Type == SmartCardInfo.DeviceTypes.FargoDTC500)
				{
					// Only the DTC500 gets the 45 second wait, and only when waitFlag is set.
					Thread.Sleep(45000);
				}
			}
			CloseStatus();
			return 0;
		}

		/// <summary>
		/// Method to test the card device.
		/// </summary>
		/// <param name="deviceName">The name of the reader device.</param>
		/// <param name="port">The port the device is connected to.</param>
		/// <param name="baud">The baud rate of the device.</param>
		/// <returns>Always 0.</returns>
		public override int TestConnection(string deviceName, string port, string baud)
		{
			return 0;
		}

		/// <summary>
		/// Method to read the card serial number from a MIFARE chip in the card.
		/// </summary>
		/// <param name="cardSerialNumber">The card serial number.</param>
		/// <returns>0 for success or a non-zero error code.</returns>
		public override int ReadCardSerialNumber(ref string cardSerialNumber)
		{
			int numNibbles = 0;
			byte[] data    = null;
			uint retVal    = 0;
			_exceptionMessage = "";

			// Enable the reader if possible.  Not all Fargo card devices have a reader.
			// The card has to be connected to the reader via the card contacts for this to
			// work correctly.
			try
			{
				// The card has to be at the MIFARE station before the reader can connect to it.
				_movement.MoveTo(Station.MifareStation);
			}
			catch (Exception exp)
			{
				// Clear out all values and attempt to open again.
				_exceptionMessage = exp.Message;
				retVal            = ERR_FARGO_EXCEPTION;
			}
			if (retVal == 0)
			{
				// The port string is passed to Connect as the reader name.
				retVal = _pcsc.Connect(_port);

				if (retVal == 0)
				{
					retVal = _pcsc.GetUID(ref data, ref numNibbles);

					// 0x9000 is the ISO 7816 success status word, and it is mapped to 0. Any other
					// word is returned as is.
					if (retVal == 0x9000)
					{
						retVal = FargoMifarePCSCDevice.FARGO_OK;
						// numNibbles holds the UID length in bytes, and the bytes are printed in
						// reverse. For example, data 01 02 03 04 gives "04030201". Lengths other
						// than 4, 7 or 10 are rejected.
						if (numNibbles == 4)
						{
							cardSerialNumber = string.Format("{0,2:x2}{1,2:x2}{2,2:x2}{3,2:x2}", data[3], data[2], data[1], data[0]);
						}
						else if (numNibbles == 7)
						{
							cardSerialNumber = string.Format("{0,2:x2}{1,2:x2}{2,2:x2}{3,2:x2}{4,2:x2}{5,2:x2}{6,2:x2}", 
								data[6], data[5], data[4], data[3], data[2], data[1], data[0]);
						}
						else if (numNibbles == 10)
						{
							cardSerialNumber = string.Format("{0,2:x2}{1,2:x2}{2,2:x2}{3,2:x2}{4,2:x2}{5,2:x2}{6,2:x2}{7,2:x2}{8,2:x2}{9,2:x2}", 
								data[9], data[8], data[7], data[6], data[5], data[4], data[3], data[2], data[1], data[0]);
						}
						else
						{
							retVal = FargoMifarePCSCDevice.ERR_FARGO_INVALID_CSN_LENGTH;
						}
					}

					// Error in processing.  If success, let the move processing disconnect.
					if (retVal != 0)
					{
						_pcsc.Disconnect(false);
					}
				}
			}
			return (int)retVal;
		}

		/// <summary>
		/// Method to read a block of a sector on the MIFARE chip in the card.
		/// </summary>
		/// <param name="sector">The sector to operate on.</param>
		/// <param name="block">The block to operate on.</param>
		/// <param name="readKey">The read key value to use.</param>
		/// <param name="data">Contains the returned encoded card data.</param>
		/// <param name="numNibbles">The number of valid nibbles.</param>
		/// <returns>Either a 0 for success or a non-zero error code.</returns>
		public override int ReadBlock(int sector, int block, byte[] readKey, int numFmtBits, ref byte[] data, 
			ref int numNibbles, bool smartFrame, bool smartPIN)
		{
			int numBytes     = 0;
			DisplayStatus("ReadBlock.Text", sector);
			uint block1   = (uint)((sector * 4) + block);
			// 0x60 selects key A and 0x61 selects key B. The key is 6 bytes and is given directly
			// as key number 0.
			uint retVal      = SCardCLMifareStdAuthent(_pcsc.hCard, block1, 
				0x60, 0, 0, readKey, 6);	// Authenticate with key A.
			UpdateStatus();
			if (retVal == 0)
			{
				// A whole 16-byte block is always read into data.
				retVal = _pcsc.ReadBinary((byte)block1, 16, ref data, ref numBytes);

				// Convert the smartframe to 4 bits per nibble.
				if (retVal == 0x9000)
				{
					// The success word is turned into 0 before any conversion result replaces it.
					retVal = 0;
					// PIN decoding only applies to block 1.
					if (smartPIN && (block == 1))
					{
						byte[] processedData = new byte[17];
						// Convert the smart frame to a new byte array.
						retVal = (uint)SmartCard.DecodePIN(data, ref numNibbles, ref processedData);

						// Copy from the new array to the original data array.
						if (retVal == 0)  // Only copy if valid data.
						{
							for (int i = 0; i < numNibbles; i++)
							{
								data[i] = processedData[i];
							}
							// Store the numNibbles as a total length of bits.
							numNibbles = (numNibbles * 2);
						}
						else
						{
							// Error because of overflow -- too many bytes to process.
							retVal = ERR_FARGO_INVALID_SMARTPIN;
						}
					}
					else if (smartFrame)
					{
						byte len = 0;
						byte[] processedData = new byte[17];
						// Convert the smart frame to a new byte array.
						retVal = (uint)deFromSmartFrame(ref len, data, processedData);

						// Copy from the new array to the original data array.
						if (retVal == 0)  // Only copy if valid data.
						{
							// len is in bits. A 20-bit frame gives 5 nibbles and 3 bytes.
							numNibbles = (len/4);
							int lengthInBytes = (len%8==0)?len/8:(len/8)+1;
							for (int i = 0; i < lengthInBytes; i++)
							{
								data[i] = processedData[i];
							}
						}
					}
					else
					{
						// A plain block is 16 bytes, which is 32 nibbles.
						numNibbles = 32;
					}
				}
				else
				{
					// The status display is only closed on failure. After a successful read it
					// stays open.
					CloseStatus();
				}
			}
			else
			{
				CloseStatus();
			}
			return (int)retVal;
		}

		/// <summary>
		/// Method to write a block of a sector on the chip in the card.
		/// </summary>
		/// <param name="sector">The sector to operate on.</param>
		/// <param name="block">The block to operate on.</param>
		/// <param name="writeKey">The write key value to use.</param>
		/// <param name="readKey">The read key value to use.</param>
		/// <param name="data">Contains the data to write to the block.</param>
		/// <returns>Either a 0 for success or a non-zero error code.</returns>
		public override int WriteBlock(int sector, int block, byte[] writeKey, byte[] readKey, byte[] data, 
			int numBits, bool smartFrame, bool smartPIN)
		{
			DisplayStatus("WriteBlock.Text", sector);
			// Success from the trailer check is the reader word 0x9000, not 0. Any other value
			// ends the write before key B is used.
			uint retVal        = CheckTransportState(sector, readKey, writeKey);
			if (retVal != 0x9000)
			{
				CloseStatus();
				return (int)retVal;
			}
			// The absolute block assumes 4 blocks per sector. It is sent as a byte, so it must
			// stay below 256.
			uint block1        = (uint)((sector * 4) + block);
			retVal             = SCardCLMifareStdAuthent(_pcsc.hCard, block1, 
				0x61, 0, 0, writeKey, 6);	// Authenticate with key B.
			if (retVal == 0)
			{
				int numbytes       = 0;
				UpdateStatus();

				// Convert the smartframe to 4 bits per nibble.
				if (smartPIN && (block == 1))
				{
					// The PIN is encoded into processedData. numBits is rounded up, so 44 bits
					// gives 6 bytes.
					byte[] processedData = new byte[17];
					// Convert the pin to a new byte array.
					retVal = (uint)SmartCard.EncodePIN(data, (numBits + 7)/8, ref processedData);

					if (retVal == 0)  // Only copy if valid data.
					{
						// Write the data.  Only write out the first 16 bytes as instructed by Fargo
						// in a TeamViewer session.
						retVal = _pcsc.WriteBinary((byte)block1, 16, processedData, ref numbytes);
					}
					else
					{
						// Error because of overflow -- too many bytes to process.
						retVal = ERR_FARGO_SMARTPIN_TOOLONG;
					}
				}
				else if (smartFrame)
				{
					byte[] processedData = new byte[17];
					// Convert the smart frame to a new byte array.
					retVal = (uint)deToSmartFrame((byte)numBits, data, processedData);

					if (retVal == 0)  // Only copy if valid data.
					{
						// Write the data.
						retVal = _pcsc.WriteBinary((byte)block1, 16, processedData, ref numbytes);
					}
					else if (retVal == uint.MaxValue)
					{
						// Error because of overflow -- too many bytes to process.
						retVal = ERR_FARGO_SMARTFRAME_TOOLONG;
					}
				}
				else
				{
					// Write the data.
					retVal = _pcsc.WriteBinary((byte)block1, 16, data, ref numbytes);
				}
			}
			else
			{
				CloseStatus();
			}
			// Only the reader success word is mapped to 0. Authentication and conversion codes
			// pass through unchanged.
			if (retVal == 0x9000)
			{
				retVal = FARGO_OK;
			}
			return (int)retVal;
		}

		/// <summary>
		/// Method to program the Mifare sector keys of a sector on the chip in the card.
		/// </summary>
		/// <param name="sector">The sector to operate on.</param>
		/// <param name="readKey">The read key value to use.</param>
		/// <param name="writeKey">The write key value to use.</param>
		/// <param name="newReadKey">The new read key value to use.</param>
		/// <param name="newWriteKey">The new write key value to use.</param>
		/// <returns>Either a 0 for success or a non-zero error code.</returns>
		public override int ProgramSectorKeys(int sector, byte[] readKey, byte[] writeKey, 
			byte[] newReadKey, byte[] newWriteKey)
		{
			// The trailer write is delegated to the base class helper.
			return WriteMifareKeys(sector, readKey, writeKey, newReadKey, newWriteKey);
		}

		/// <summary>
		/// Method to read the AIDS from the MAD on the MIFARE chip in the card.
		/// </summary>
		/// <param name="readKey">The read key value to use.</param>
		/// <param name="data">Contains the returned data.</param>
		/// <returns>Either a 0 for success or a non-zero error code.</returns>
		public override int ReadAIDSfromMAD(byte[] readKey, byte[] data)
		{
			return ReadMifareAIDS(readKey, data);
		}

		/// <summary>
		/// Method to program the MAD AID on the MIFARE chip in the card.
		/// </summary>
		/// <param name="AID">The AID value to program.</param>
		/// <param name="sector">The sector for the AID value to program.</param>
		/// <param name="readKey">The read key value to use.</param>
		/// <param name="writeKey">The write key value to use.</param>
		/// <returns>Either a 0 for success or a non-zero error code.</returns>
		public override int ProgramAIDToMAD(byte[] AID, int sector, byte[] readKey, byte[] writeKey)
		{
			int retVal = WriteMifareAIDS(AID, sector, readKey, writeKey);
			// A return of 1 from the helper means an invalid sector and is mapped to this class's
			// code. Other values pass through.
			if (retVal == 1)
			{
				retVal = FargoMifarePCSCDevice.ERR_FARGO_INVALID_SECTOR;
			}
			return retVal;
		}

		/// <summary>
		/// Method to read a file on the Desfire chip in the card.
		/// </summary>
		/// <param name="SCReader">The SC device that is connected to the card and is to be used to read the file.</param>
		/// <param name="AID">The AID value to use to access the file.</param>
		/// <param name="fileNo">The file number to read.</param>
		/// <param name="cardMasterKey">The master key value to use to perform the operation.</param>
		/// <param name="applicationMasterKey">The master key value to use to perform the operation.</param>
		/// <param name="applicationROKey">The read key value to use to perform the operation.</param>
		/// <param name="applicationROKeyNo">The read key number to use to perform the operation.</param>
		/// <param name="data">Contains the returned file data.</param>
		/// <returns>An empty status; not supported by this device.</returns>
		public override string ReadFile(PCSCUtils SCReader, byte[] AID, int fileNo, byte[] cardMasterKey, 
			byte[] applicationMasterKey, byte[] applicationROKey, byte[] applicationROKeyNo, ref byte[] data)
		{
			// DESFire files are not supported here. Callers get an empty status.
			return "";
		}

		/// <summary>
		/// Method to write a file on the Desfire chip in the card.
		/// </summary>
		/// <param name="SCReader">The SC device that is connected to the card and is to be used to write the file.</param>
		/// <param name="AID">The AID value to use to access the file.</param>
		/// <param name="fileNo">The file number to write.</param>
		/// <param name="currentCMK">The current master key value to use to perform the operation.</param>
		/// <param name="currentAPPMK">The current master key value to use to perform the operation.</param>
		/// <param name="currentAPPVK">The current write key value to use to perform the operation.</param>
		/// <param name="currentOCPSK">The current OCP key value to use to perform the operation.</param>
		/// <param name="currentAPPVKNo">The current write key number to use to perform the operation.</param>
		/// <param name="newCMK">The new master key value to use to perform the operation.</param>
		/// <param name="newAPPMK">The current master key value to use to perform the operation.</param>
		/// <param name="newAPPVK">The new write key value to use to perform the operation.</param>
		/// <param name="newOCPSK">The new OCP key value to use to perform the operation.</param>
		/// <param name="newAPPVKNo">The new write key number to use to perform the operation.</param>
		/// <param name="data">Contains the file data to write.</param>
		/// <returns>An empty status; not supported by this device.</returns>
		public override string WriteFile(PCSCUtils SCReader, byte[] AID, int fileNo, byte[] currentCMK, 
			byte[] currentAPPMK, byte[] currentAPPVK, byte[] currentOCPSK, byte[] currentAPPVKNo,
			byte[] newCMK, byte[] newAPPMK, byte[] newAPPVK, byte[] newOCPSK, byte[] newAPPVKNo,
			ref byte[] data, bool formatCard, int formatLength = 0)
		{
			return "";
		}

		/// <summary>
		/// Method to spool a print page event.
		/// </summary>
		/// <param name="sender">The data to spool.</param>
		/// <param name="e">The page number of the event.</param>
		public override void PrintPage(object sender, PrintPageEventArgs e)
		{
		}
		
		/// <summary>
		/// Method for building the status message from the specific MIFARE card status number.
		/// </summary>
		/// <param name="errNum">The process error number.</param>
		/// <returns>The status of the processing.</returns>
		public override string GetErrorString(int errNum)
		{	
			string errorMsg = "";
			
			switch(errNum)
			{
				case ERR_FARGO_EXCEPTION:
					errorMsg = _exceptionMessage;
					break;
				case ERR_FARGO_INVALID_KEY:
					errorMsg = Resources.GetString("InvalidSectorKeysError.Text");
					break;
				case ERR_NO_PCSC_CLASS:
					errorMsg = Resources.GetString("NoPCSCClassError.Text");
					break;
				case ERR_FARGO_INVALID_CSN_LENGTH:
					errorMsg = Resources.GetString("CSNLengthError.Text");
					break;
				case ERR_FARGO_INVALID_SECTOR:
					errorMsg = Resources.GetString("InvalidSecBlockError.Text");
					break;
				case ERR_FARGO_INVALID_SMARTPIN:
					errorMsg = Resources.GetString("SmartPinInvalid.Text");
					break;
				case ERR_FARGO_SMARTPIN_TOOLONG:
					errorMsg = Resources.GetString("SmartPinToLong.Text");
					break;
				case ERR_FARGO_SMARTFRAME_TOOLONG:
					errorMsg = Resources.GetString("SmartFrameDataToLong.Text");
					break;
				default:
					// Codes not listed here are translated by the PC/SC class.
					errorMsg = (_pcsc ?? new PCSC(Resources)).GetErrorString(errNum);
					break;
			}
			return errorMsg;
		}

		/// <summary>
		/// Method to check the transport state of the card.
		/// If the access bits have not been programmed, then the sector needs to be
		/// programmed to the new access bits to lockout the transport key.
		/// </summary>
		/// <param name="sector">The sector to operate on.</param>
		/// <param name="readKey">The read key to use to read the sector.</param>
		/// <param name="writeKey">The write key to use to program the sector.</param>
		/// <returns>The reader status of the last operation.</returns>
		private uint CheckTransportState(int sector, byte[] readKey, byte[] writeKey)
		{
			// Block 3 of the sector is its trailer.
			uint sector3   = (uint)((sector * 4) + 3);
			uint status    = SCardCLMifareStdAuthent(_pcsc.hCard, sector3, 
				0x60, 0, 0, readKey, 6);	// Authenticate with key A.
			if (status == 0)
			{
				int datalen = 0;
				byte[] data = null;
				status = _pcsc.ReadBinary((byte)sector3, 16, ref data, ref datalen);
				if (status == 0x9000)
				{
					// FF 07 80 are the MIFARE Classic transport access bytes. A sector still in
					// that state gets new access bits and keys, and the write status is returned
					// instead of the read status.
					if ((data[6] == 0xFF) && (data[7] == 0x07) && (data[8] == 0x80))
					{
						status = SetAccessBits(sector, readKey, writeKey);
					}
				}
			}
			return status;
		}

		/// <summary>
		/// Method to set the access bits of the specfied sector trailer value.
		/// </summary>
		/// <param name="sector">The sector to operate on.</param>
		/// <param name="readKey">The read key to use to read the sector.</param>
		/// <param name="writeKey">The write key to use to program the sector.</param>
		/// <returns>The reader status of the write operation.</returns>
		private uint SetAccessBits(int sector, byte[] readKey, byte[] writeKey)
		{
			int numBytes       = 0;
			byte[] data        = new byte[17];
			// The trailer block is sent as a byte, so the sector must be below 64.
			byte block1        = (byte)(sector * 4 + 3);
			// Trailer layout: bytes 0-5 are key A (the current read key), bytes 6-9 are the access
			// bytes, and bytes 10-15 are key B (the current write key).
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

			// Only 16 bytes are written, under the key A authentication done in
			// CheckTransportState. The raw reader word, 0x9000 on success, is returned.
			uint status = _pcsc.WriteBinary(block1, 16, data, ref numBytes);
			return status;
		}
	}
}
