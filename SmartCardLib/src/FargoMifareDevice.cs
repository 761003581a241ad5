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
	/// Class implementing the MIFARE Card functions using Fargo's Movement.dll methods.
	/// </summary>
	public class FargoMifareDevice : SmartCard
	{
		/// <summary>
		/// Positive codes come from the encoder or from this class. Negative codes come from the
		/// PIN and frame conversions and are returned unchanged.
		/// </summary>
		public const int FARGO_OK						= 0x00;
		public const int ERR_FARGO_COMMAND_TIMEOUT		= 0x4FF;
		public const int ERR_FARGO_INVALID_SECTOR_KEYS	= 0x820;
		public const int ERR_FARGO_INVALID_ACCESS_BITS	= 0x804;
		public const int ERR_FARGO_EXCEPTION			= 0x100;	// Internal error
		public const int ERR_FARGO_NO_CARD				= 0x102;	// Internal error
		public const int ERR_FARGO_UNKNOWN				= 0x104;	// Internal error
		public const int ERR_FARGO_INVALID_SECTOR		= 0x106;	// Internal error
		public const int ERR_FARGO_NO_SMARTFRAME		= -16;
		public const int ERR_FARGO_TOOLONG_SMARTFRAME	= -103;
		public const int ERR_FARGO_TOOLONG_SMARTPIN		= -104;
		public const int ERR_FARGO_INVALID_SMARTPIN		= -105;

		/// <summary>
		/// Every status is ANDed with this mask before it is compared or returned, so any set bit
		/// 0x1000 or 0x8000 never reaches the caller. For example, 0x1820 becomes 0x0820.
		/// </summary>
		public const int STATUS_MASK					= 0x6FFF;	// Use to remove any bits this test version may have set.
		MIFARECard _card							= null;
		Movement _movement;
		int _testStatus								= 0;
		string _exceptionMessage;
		bool _testProcessed;
		/// <summary>
		/// This is cleared on every OpenDevice, so the special MAD entry in ProgramAIDToMAD is
		/// written at most once per open.
		/// </summary>
		bool _infoPgmed								= false;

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
		public FargoMifareDevice(SmartCardInfo.DeviceTypes type) : base(type)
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
				// An empty name falls back to a fixed printer name. A null name is kept as is.
				_deviceName = "DTC400 Card Printer";
			}
			_port = port;
			
			_exceptionMessage = "";
			int retVal        = 0;
			UpdateStatus();
			try
			{
				// The MIFARECard is only created when the Movement object opened. A failure in
				// either step leaves _card null.
				_movement = new Movement(_deviceName);
			}
			catch (Exception exp)
			{
				// Clear out all values and attempt to open again.
				_card             = null;
				_exceptionMessage = exp.Message;
				retVal            = ERR_FARGO_EXCEPTION;
			}

			// Processing for the group of HIDs.
			UpdateStatus();
			if (retVal == 0)
			{
				try
				{
					_card   = new MIFARECard(_deviceName, _port);
				}
				catch (Exception exp)
				{
					// Clear out all values and attempt to open again.
					_card             = null;
					_exceptionMessage = exp.Message;
					retVal            = ERR_FARGO_EXCEPTION;
				}
			}
			// On success the status display stays open and is closed later by CloseDevice.
			if (retVal != 0)
			{
				CloseStatus();
			}
			_infoPgmed = false;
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
			_exceptionMessage   = "";
			if (_card != null)
			{
				if (ejectFlag)
				{
					UpdateStatus();
					try
					{
						// An eject failure only records the message. CloseDevice still closes the
						// card and returns 0.
						_movement.MoveTo(Station.PrintExit);
					}
					catch (Exception exp)
					{
						// Clear out all values.
						_exceptionMessage     = exp.Message;
					}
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
			if (_card != null)
			{
				// The card handle is released whether or not the eject worked.
				_card.Close();
				_card  = null;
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
		/// <returns>0 for success, a non-zero value for an error.</returns>
		public override int TestConnection(string deviceName, string port, string baud)
		{
			_deviceName     = deviceName;
			_port           = port;
			_baud           = baud;
			_testProcessed  = false;

			// The probe runs on a background thread so that a hung encoder call cannot block the
			// caller for more than about 4 seconds.
			Thread sniffThread = new Thread(this.ConnectionThread);
			sniffThread.IsBackground = true;
			sniffThread.Start();

			Thread.Sleep(4000);
			if (!_testProcessed)
			{
				// Kill the thread.
				sniffThread.Abort();
				// If the thread has not set _testProcessed within the 4 second sleep, it is
				// aborted and a timeout is reported, whatever status the thread had set.
				_testStatus = ERR_FARGO_COMMAND_TIMEOUT;
			}
			return _testStatus;
		}

		/// <summary>
		/// Method to execute the various types of sniff tests on the card device.
		/// </summary>
		private void ConnectionThread()
		{
			string status = null;

			// Test the FM100 or FM500.
			_testStatus = 0;
			try
			{
				_card   = new MIFARECard(_deviceName, _port);
			}
			catch (Exception exp)
			{
				// Clear out all values and attempt to open again.
				_card             = null;
				_exceptionMessage = exp.Message;
				_testStatus       = ERR_FARGO_EXCEPTION;
			}
			// The version query only runs when the card object could be created.
			if (_testStatus == 0)
			{
				try
				{
					status = _card.EncoderVersion();
				}
				catch (Exception exp)
				{
					// Clear out all values and attempt to open again.
					_exceptionMessage = exp.Message;
					_testStatus       = ERR_FARGO_EXCEPTION;
				}
				if (status == null)
				{
					// A null version string is reported as a timeout. This also overrides
					// ERR_FARGO_EXCEPTION when the query threw.
					_testStatus = ERR_FARGO_COMMAND_TIMEOUT;
				}
				// The card opened for the probe is closed here, so the test leaves no handle
				// behind.
				_card.Close();
				_card  = null;
			}
			_testProcessed = true;
			CloseStatus();
		}

		/// <summary>
		/// Method to read the card serial number from a MIFARE chip in the card.
		/// </summary>
		/// <param name="cardSerialNumber">The card serial number.</param>
		/// <returns>0 for success or a non-zero error code.</returns>
		public override int ReadCardSerialNumber(ref string cardSerialNumber)
		{
			DisplayStatus("ReadCardNum.Text");
			int retVal = 0;
			_exceptionMessage = "";
			UpdateStatus();
			try
			{
				// The card must be at the MIFARE station before the chip can be selected.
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
				string uidData    = null;

				UpdateStatus();
				try
				{
					uidData = _card.SelectFirstCard();
				}
				catch (Exception exp)
				{
					// Clear out all values and attempt to open again.
					_exceptionMessage = exp.Message;
					retVal            = ERR_FARGO_EXCEPTION;
				}
				if (uidData == null)
				{
					// A null UID, including one left null after an exception, is reported as no
					// card.
					retVal = ERR_FARGO_NO_CARD;
				}
				else
				{
					// The first eight characters of the returned UID are used, so uidData must
					// hold at least eight.
					cardSerialNumber = string.Format("{0,1:x}{1,1:x}{2,1:x}{3,1:x}{4,1:x}{5,1:x}{6,1:x}{7,1:x}", 
						uidData[0], uidData[1], uidData[2], uidData[3], 
						uidData[4], uidData[5], uidData[6], uidData[7]);
				}
			}
			CloseStatus();
			return retVal;
		}

		/// <summary>
		/// Method to read a block of a sector on the MIFARE chip in the card.
		/// </summary>
		/// <param name="sector">The sector to operate on.</param>
		/// <param name="block">The block to operate on.</param>
		/// <param name="readKey">The read key value to use.</param>
		/// <param name="data">Contains the returned encoded card data.</param>
		/// <returns>Either a 0 for success or a non-zero error code.</returns>
		public override int ReadBlock(int sector, int block, byte[] readKey, int numFmtBits, 
			ref byte[] data, ref int numNibbles, bool smartFrame, bool smartPIN)
		{
			DisplayStatus("ReadBlock.Text", sector);
			_exceptionMessage = "";
			short status;
			// The absolute block number assumes 4 blocks per sector. For example, sector 2 block 1
			// gives block 9.
			int blockNumber         = sector * 4 + block;
			UpdateStatus();
			try
			{
				// Reads authenticate with key A. Writes use key B.
				_card.LoadReaderKey(blockNumber, MIFAREAuthenticateStateControl.KeyA, readKey, out status);
			}
			catch (Exception exp)
			{
				// Clear out all values and attempt to open again.
				_exceptionMessage = exp.Message;
				status             = ERR_FARGO_EXCEPTION;
			}
			if ((status & STATUS_MASK) == 0)
			{
				// This buffer is replaced by the array returned from ReadBlock.
				byte[] readData    = new byte[16];
				UpdateStatus();
				try
				{
					readData = _card.ReadBlock(MIFARECardType.MifareProximity, MIFAREAuthenticateStateControl.KeyA,
						blockNumber, out status);
				}
				catch (Exception exp)
				{
					// Clear out all values and attempt to open again.
					_exceptionMessage = exp.Message;
					status             = ERR_FARGO_EXCEPTION;
				}
				if ((status & STATUS_MASK) == 0)
				{
					int readLength = readData.Length;
					// The copy is cut to the caller's buffer length, so a short buffer gets only
					// the first bytes.
					if (readLength > data.Length)
					{
						readLength = data.Length;
					}
					for (int i = 0; i < readLength; i++)
					{
						data[i] = readData[i];
					}

					// Convert the smartframe to 4 bits per nibble.
					int retVal = 0;
					// PIN decoding only applies to block 1. Other blocks with smartPIN set fall
					// through to the frame or plain branch.
					if (smartPIN && (block == 1))
					{
						byte[] processedData = new byte[17];
						// Convert the smart frame to a new byte array.
						retVal = SmartCard.DecodePIN(data, ref numNibbles, ref processedData);

						// Copy from the new array to the original data array.
						if (retVal == 0)  // Only copy if valid data.
						{
							// DecodePIN returns a count that is copied as bytes and then doubled,
							// so the caller receives it as nibbles.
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
							status = ERR_FARGO_INVALID_SMARTPIN;
						}
					}
					else if (smartFrame)
					{
						byte len = 0;
						byte[] processedData = new byte[17];
						// Convert the smart frame to a new byte array.
						retVal = deFromSmartFrame(ref len, data, processedData);

						// Copy from the new array to the original data array.
						if (retVal == 0)  // Only copy if valid data.
						{
							// len is in bits. A 20-bit frame gives 5 nibbles and rounds up to 3
							// bytes; 24 bits gives 6 nibbles and 3 bytes.
							numNibbles = (len/4);
							int lengthInBytes = (len%8==0)?len/8:(len/8)+1;
							for (int i = 0; i < lengthInBytes; i++)
							{
								data[i] = processedData[i];
							}
						}
						// The conversion result replaces the card status, so a decode error is
						// returned to the caller.
						status = (short)retVal;
					}
					else
					{
						// A plain block is 16 bytes, which is 32 nibbles.
						numNibbles = 32;
					}
				}
			}
			CloseStatus();
			return (status & STATUS_MASK);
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
		public override int WriteBlock(int sector, int block, byte[] writeKey, byte[] readKey, 
			byte[] data, int numBits, bool smartFrame, bool smartPIN)
		{
			DisplayStatus("WriteBlock.Text", sector);
			short status = 0;
			_exceptionMessage  = "";
			int blockNumber    = sector * 4 + block;
			// The sector trailer is checked before every write and may be rewritten first. Any
			// error from that check ends the write.
			int retStatus      = CheckTransportState(sector, readKey, writeKey);
			if (retStatus != FARGO_OK)
			{
				CloseStatus();
				return retStatus;
			}
			UpdateStatus();
			try
			{
				// The key is loaded for the absolute block number that is written below.
				_card.LoadReaderKey(blockNumber, MIFAREAuthenticateStateControl.KeyB, writeKey, out status);
			}
			catch (Exception exp)
			{
				// Clear out all values and attempt to open again.
				_exceptionMessage  = exp.Message;
				status             = ERR_FARGO_EXCEPTION;
			}
			if ((status & STATUS_MASK) == 0)
			{
				// Convert the smartframe to 4 bits per nibble.
				int retVal = 0;
				if (smartPIN && (block == 1))
				{
					byte[] processedData = new byte[17];
					// Convert the pin to a new byte array.
					retVal = SmartCard.EncodePIN(data, (numBits + 7)/8, ref processedData);

					if (retVal == 0)  // Only write if valid data.
					{
						UpdateStatus();
						try
						{
							_card.WriteBlock(MIFARECardType.MifareProximity, MIFAREAuthenticateStateControl.KeyB,
								blockNumber, processedData, out status);
						}
						catch (Exception exp)
						{
							_exceptionMessage = exp.Message;
							status            = ERR_FARGO_EXCEPTION;
						}
					}
					else
					{
						// Error because of overflow -- too many bytes to process.
						status = ERR_FARGO_TOOLONG_SMARTPIN;
					}
				}
				else if (smartFrame)
				{
					byte[] processedData = new byte[17];
					// numBits is cast to a byte, so values above 255 wrap around.
					retVal = deToSmartFrame((byte)numBits, data, processedData);
					if (retVal == 0)    // Only write if success.
					{
						UpdateStatus();
						try
						{
							_card.WriteBlock(MIFARECardType.MifareProximity, MIFAREAuthenticateStateControl.KeyB,
								blockNumber, processedData, out status);
						}
						catch (Exception exp)
						{
							_exceptionMessage = exp.Message;
							status            = ERR_FARGO_EXCEPTION;
						}
					}
					else if (retVal == -1)
					{
						// Error because of overflow -- too many bytes to process.
						status = ERR_FARGO_TOOLONG_SMARTFRAME;
					}
				}
				else
				{
					// The plain path writes the caller's data as given.
					UpdateStatus();
					try
					{
						_card.WriteBlock(MIFARECardType.MifareProximity, MIFAREAuthenticateStateControl.KeyB,
							blockNumber, data, out status);
					}
					catch (Exception exp)
					{
						_exceptionMessage = exp.Message;
						status            = ERR_FARGO_EXCEPTION;
					}
				}
			}
			CloseStatus();
			return (status & STATUS_MASK);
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
			// Trailer layout: bytes 0-5 are key A, bytes 6-9 are the access bytes, and bytes 10-15
			// are key B. Byte 16 is not written.
			byte[] data = new byte[17];
			data[0] = newReadKey[0];
			data[1] = newReadKey[1];
			data[2] = newReadKey[2];
			data[3] = newReadKey[3];
			data[4] = newReadKey[4];
			data[5] = newReadKey[5];
			data[6] = 0x78;
			data[7] = 0x77;
			data[8] = 0x88;
			data[9] = 0xC1;
			data[10] = newWriteKey[0];
			data[11] = newWriteKey[1];
			data[12] = newWriteKey[2];
			data[13] = newWriteKey[3];
			data[14] = newWriteKey[4];
			data[15] = newWriteKey[5];
			
			// With numBits 0 and both flags false, the trailer is written raw. The write still
			// goes through CheckTransportState first.
			return WriteBlock(sector, FargoMifareDevice.SECTOR_TRAILER, writeKey, readKey, data, 0, false, false);
		}

		/// <summary>
		/// Method to read the AIDS from the MAD on the MIFARE chip in the card.
		/// </summary>
		/// <param name="readKey">The read key value to use.</param>
		/// <param name="data">Contains the returned data.</param>
		/// <returns>Either a 0 for success or a non-zero error code.</returns>
		public override int ReadAIDSfromMAD(byte[] readKey, byte[] data)
		{
			byte[] data1 = new byte[17];
			byte[] data2 = new byte[17];
			int numNibbles = 0;
			// The buffers are 17 bytes, so ReadBlock copies all 16 returned bytes. numNibbles is
			// not used afterwards.
			int retVal     = ReadBlock(FargoMifareDevice.MAFARE_MAD_SECTOR, FargoMifareDevice.MAD_BLOCK1, readKey, 0, ref data1, 
				ref numNibbles, false, false);
			if (retVal == 0)
			{
				retVal = ReadBlock(FargoMifareDevice.MAFARE_MAD_SECTOR, FargoMifareDevice.MAD_BLOCK2, readKey, 0, ref data2, 
					ref numNibbles, false, false);
				if (retVal == 0)
				{
					// The caller's buffer must hold at least 32 bytes: block 1 goes to 0-15 and
					// block 2 to 16-31.
					for (int i = 0; i < 16; i++)
					{
						data[i] = data1[i];
					}
					for (int i = 0; i < 16; i++)
					{
						data[i+16] = data2[i];
					}
				}
			}
			return retVal;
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
			byte[] data1 = new byte[17];
			byte[] data2 = new byte[17];
			int numNibbles = 0;
			int retVal     = ReadBlock(FargoMifareDevice.MAFARE_MAD_SECTOR, FargoMifareDevice.MAD_BLOCK1, readKey, 0, 
				ref data1, ref numNibbles, false, false);
			if (retVal == 0)
			{
				retVal = ReadBlock(FargoMifareDevice.MAFARE_MAD_SECTOR, FargoMifareDevice.MAD_BLOCK2, readKey, 0, 
					ref data2, ref numNibbles, false, false);
				if (retVal == 0)
				{
					// Sectors 1-7 live in block 1 at byte 2*sector; for example, sector 5 uses
					// bytes 10 and 11. Sectors 8-15 live in block 2; for example, sector 9 uses
					// bytes 2 and 3. Sectors from 16 up return an error before anything is
					// written.
					if ((sector > 0)&(sector < 8))
					{
						data1[sector * 2]     = AID[0];
						data1[sector * 2 + 1] = AID[1];
					}
					else if (sector < 16)
					{
						data2[(sector - 8) * 2]     = AID[0];
						data2[(sector - 8) * 2 + 1] = AID[1];
					}
					else
					{
						return FargoMifareDevice.ERR_FARGO_INVALID_SECTOR;
					}

					// Special processing for sector 0 which contains the card serial number.
					if ((AID[0] == 0x51) && (AID[1] == 0x20) && !_infoPgmed)
					{
						data1[1] = (byte)sector;
						_infoPgmed = true;
					}
					// Byte 0 holds the CRC, so it is cleared first to keep the old value out of
					// the new computation.
					data1[0] = 0;

					// Recompute the CRC.
					data1[0] = SmartCard.ComputeCRC(data1, data2);
				
					// Block 1 is always rewritten because its CRC byte changes with either block.
					retVal = WriteBlock(FargoMifareDevice.MAFARE_MAD_SECTOR, FargoMifareDevice.MAD_BLOCK1, writeKey, readKey, 
						data1, 0, false, false);
					// Block 2 is only written when the sector's entry is in it, that is, sector 8
					// or above.
					if ((retVal == 0) && (sector > 7))
					{
						retVal = WriteBlock(FargoMifareDevice.MAFARE_MAD_SECTOR, FargoMifareDevice.MAD_BLOCK2, writeKey, readKey, 
							data2, 0, false, false);
					}
				}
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
			
			// ERR_FARGO_EXCEPTION returns the message from the last caught exception. Unlisted
			// codes get the unknown text with the number appended.
			switch(errNum)
			{
				case ERR_FARGO_INVALID_SMARTPIN:
					errorMsg = Resources.GetString("SmartPinInvalid.Text");
					break;
				case ERR_FARGO_TOOLONG_SMARTPIN:
					errorMsg = Resources.GetString("SmartPinToLong.Text");
					break;
				case ERR_FARGO_TOOLONG_SMARTFRAME:
					errorMsg = Resources.GetString("SmartFrameDataToLong.Text");
					break;
				case ERR_FARGO_NO_SMARTFRAME:
					errorMsg = Resources.GetString("NoSmartFrameError.Text");
					break;
				case ERR_FARGO_EXCEPTION:
					errorMsg = _exceptionMessage;
					break;
				case ERR_FARGO_NO_CARD:
					errorMsg = Resources.GetString("NoCardError.Text");
					break;
				case ERR_FARGO_INVALID_SECTOR_KEYS:
					errorMsg = Resources.GetString("InvalidSectorKeysError.Text");
					break;
				case ERR_FARGO_INVALID_ACCESS_BITS:
					errorMsg = Resources.GetString("InvalidAccessBitsError.Text");
					break;
				case ERR_FARGO_COMMAND_TIMEOUT:
					errorMsg = Resources.GetString("InvalidAccessBitsError.Text");
					break;
				default:
					errorMsg = Resources.GetString("UnknownError.Text");
					errorMsg += errNum.ToString();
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
		/// <returns>0 for success or a non-zero error code.</returns>
		private int CheckTransportState(int sector, byte[] readKey, byte[] writeKey)
		{
			short status = 0;
			int retVal   = 0;
			// Block 3 of the sector is its trailer.
			int blkLkup     = sector * 4 + 3;

			try
			{
				_card.LoadReaderKey(blkLkup, MIFAREAuthenticateStateControl.KeyA, readKey, out status);
			}
			catch (Exception exp)
			{
				// Clear out all values and attempt to open again.
				_exceptionMessage = exp.Message;
				status            = ERR_FARGO_EXCEPTION;
			}
			if ((status & STATUS_MASK) == 0)
			{
				byte[] readData   = new byte[17];
				UpdateStatus();
				try
				{
					readData = _card.ReadBlock(MIFARECardType.MifareProximity, MIFAREAuthenticateStateControl.KeyA,
						blkLkup, out status);
				}
				catch (Exception exp)
				{
					// Clear out all values and attempt to open again.
					_exceptionMessage = exp.Message;
					status            = ERR_FARGO_EXCEPTION;
				}
				if ((status & STATUS_MASK) == 0)
				{
					// FF 07 80 are the MIFARE Classic transport access bytes. A sector still in
					// that state gets new access bits and keys before the write, and the result of
					// that write is returned.
					if ((readData[6] == 255) && (readData[7] == 7) && (readData[8] == 128))
					{
						retVal = SetAccessBits(sector, readKey, writeKey);
						return retVal;
					}
					retVal = FARGO_OK;
				}
			}
			// When the access bits were already set, the masked read status is returned. That is 0
			// on success.
			return (status & STATUS_MASK);
		}

		/// <summary>
		/// Method to reset the contact smart card for processing.
		/// </summary>
		/// <returns>Always 0.</returns>
		private int Reset()
		{
			byte[] outData     = new byte[17];
			byte[] commData    = {0xE2, 0x11};
			commData[1]        = 0x01;
			outData            = _card.SendAPDU(commData);
			commData[1]        = 0x10;
			commData[1]        = 0x12;
			string status  = null;

			// Issue the MIFARE SELECTOR command.
			try
			{
				status = _card.SelectFirstCard();
			}
			catch (Exception exp)
			{
				// Clear out all values and attempt to open again.
				_exceptionMessage = exp.Message;
			}
			return FARGO_OK;
		}

		/// <summary>
		/// Method to set the access bits of the specfied sector trailer value.
		/// </summary>
		/// <param name="sector">The sector to operate on.</param>
		/// <param name="readKey">The read key to use to read the sector.</param>
		/// <param name="writeKey">The write key to use to program the sector.</param>
		/// <returns>0 for success or a non-zero error code.</returns>
		private int SetAccessBits(int sector, byte[] readKey, byte[] writeKey)
		{
			short status = 0;
			// The trailer is block 3 of the sector.
			int blkLkup     = sector * 4 + 3;

			// This uses the same trailer layout as ProgramSectorKeys. The current read key becomes
			// key A and the current write key becomes key B.
			byte[] data        = new byte[17];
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

			UpdateStatus();
			try
			{
				// This writes under key A, which CheckTransportState loaded for the same trailer
				// block.
				_card.WriteBlock(MIFARECardType.MifareProximity, MIFAREAuthenticateStateControl.KeyA,
					blkLkup, data, out status);
			}
			catch (Exception exp)
			{
				// Clear out all values and attempt to open again.
				_exceptionMessage = exp.Message;
				status             = ERR_FARGO_EXCEPTION;
			}
			return (status & STATUS_MASK);
		}
	}
}
