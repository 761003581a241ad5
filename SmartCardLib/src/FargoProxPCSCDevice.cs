using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Fargo.PrinterSDK;
using IniFileLib;


namespace SmartCardLib
{
	/// <summary>
	/// This class performs the processing of the ProxPCSC Fargo device
	/// </summary>
	public class FargoProxPCSCDevice : SmartCard
	{
		public const int FARGO_OK = 0;
		public const int ERR_NO_PCSC_CLASS = 0x1101;
		public const int ERR_FARGO_INVALID_CSN_LENGTH = 0x1103;
		public const int ERR_FARGO_INVALID_OPERATION = 0x1120;
		public const int ERR_FARGO_EXCEPTION = 0x100;

		private PCSC _pcsc = null;

		private Movement _movement = null;
		
		private string _exceptionMessage = "";

		// Constructor
		// 
        public FargoProxPCSCDevice(SmartCardInfo.DeviceTypes type) : base(type)
        {
        }

		// Open Connection to Smart Card via ProxPCSC
		//
		public override int OpenDevice(string deviceName, string port, string baud)
		{
            DisplayStatus("OpenDevice.Text");

			_deviceName = deviceName;
			if (deviceName == "") _deviceName = "HDP5000 Card Printer";

            _port = port;

			_exceptionMessage = "";
         
			int ret = 0;

			UpdateStatus();
			try
			{
				// Any SDK failure while opening the printer is turned into ERR_FARGO_EXCEPTION,
				// and its text is kept for GetErrorString.
				_movement = new Movement(_deviceName);
			}
			catch (Exception e)
			{
				_movement = null;

				_exceptionMessage = e.Message;

				ret = ERR_FARGO_EXCEPTION;
			}

			UpdateStatus();
			if (ret == FARGO_OK)
			{
				// Create a new instance of the PCSC class
				//
				_pcsc = new PCSC(Resources);
				if (_pcsc == null) ret = ERR_NO_PCSC_CLASS;
			}

			// Dispose of status dialog box
			//
			CloseStatus();

			return ret;
		}

		// Close Connection to Smart Card Reader
		//
		public override int CloseDevice(bool ejectFlag, bool waitFlag)
		{
			int ret = 0;

			_exceptionMessage = "";

			if (_pcsc != null)
			{
				// Disconnect from reader
				//
				ret = (int)_pcsc.Disconnect(ejectFlag);

				_pcsc = null;
			}

			if (_movement != null)
			{
				// If the eject flag is set, move card to the output hopper
				// before closing the connection
				//
				if (ejectFlag == true)
				{
					UpdateStatus();
					try
					{
						_movement.MoveTo(Station.Hopper);
					}
					catch (Exception e)
					{
						ret = ERR_FARGO_EXCEPTION;

						_exceptionMessage = e.Message;
					}
					// The printer connection is dropped only on eject; without eject it stays
					// open.
					_movement = null;
				}
			}
			
			if (waitFlag)
			{
				// If the card was moved to the output hopper, wait for the 
				// retract sensor to detect that it has detected that it has
				// advanced to the end of it's track and retracted
				//
				if (Type == SmartCardInfo.DeviceTypes.ProxPCSCDevice)
				{
					// Blocks the calling thread for 90 seconds, only for the ProxPCSC device type,
					// so the card can reach the hopper and the retract sensor can cycle.
					Thread.Sleep(90000);
				}
			}

			// Dispose of status dialog box
			//
			CloseStatus();

			// Always reports success, even when Disconnect or MoveTo failed and ret was set.
			return FARGO_OK;
		}

		// Test Connection to Smart Card Reader
		//
		public override int TestConnection(string deviceName, string port, string baud)
		{
			int ret = 0; ;

			return ret;
		}

		// ReadCardSerialNumber
		// 
		// Advance card to reader and connect to it. The serial number
		// is returned as "0"
		//
		public override int ReadCardSerialNumber(ref string cardSerialNumber)
		{
			uint ret = 0;

			_exceptionMessage = "";

			try
			{
				// Move card to Reader
				//
				_movement.MoveTo(Station.Reader);
			}
			catch (Exception e)
			{
				_exceptionMessage = e.Message;
				ret = ERR_FARGO_EXCEPTION;
			}

			if (ret == 0)
			{
				ret = _pcsc.Connect(_port);
				if (ret == 0)
				{
					// The serial number is not read here; ReadBlock returns it from the ATR.
					cardSerialNumber = "0";
				}
			}

			return (int)ret;
		}

		// Read characters in a block of memory via PCSC
		//
		public override int ReadBlock(int sector, int block, byte[] readKey, int numFmtBits, ref byte[] data, ref int numNibbles, bool smartFrame, bool smartPIN)
		{
			// The GetATR call takes ret by reference as a length; it starts at 16.
			uint ret = 16;
			uint totalBytes = 0;

			numNibbles = 0;

			// Read CSN Via PCSC
			totalBytes = _pcsc.GetATR(ref data, ref ret);

			// Zero from GetATR is success; any other value is returned unchanged as the error
			// code.
			if (totalBytes == 0)
			{
				// The ATR buffer is read as: data[1] holds the answer length, and the CSN bytes
				// run from data[3] through data[2 + numBytes], most significant first. For data[1]
				// = 5, numBytes = 4 and bytes data[3..6] are packed.
				int numBytes = data[1] - 1;
				ulong digits = 0;

				for (int idx = 3; idx < 2 + numBytes; ++idx)
				{
					digits += data[idx];
					digits <<= 8;
				}
				digits += data[2 + numBytes];

				// Shifting left by numBytes * 8 - (numFmtBits + 1) moves the top format bit to bit
				// 63 of the packed value. For numBytes = 4 and numFmtBits = 26, the shift is 32 -
				// 27 = 5.
				int shfCnt = numFmtBits + 1;
				int stpBit = numBytes * 8 - shfCnt;
				digits <<= stpBit;

				// The packed value is written back big-endian into data[0..numBytes]: numBytes + 1
				// bytes in all, two hex nibbles per byte.
				int lftMove = (numBytes - 1) * 8;
				for (int i = 0; i < numBytes; ++i)
				{
					data[i] = (byte)(digits >> (lftMove - i * 8));
				}
				data[numBytes] = (byte)digits;
				numNibbles = numBytes * 2;
				totalBytes = 0;
			}

			return (int)totalBytes;
		}

		public override int WriteBlock(int sector, int block, byte[] writeKey, byte[] readKey, byte[] data, int numBits, bool smartFrame, bool smartPIN)
		{
			int ret = 0;

			// This function is not supported by PCSC for Fargos
			//

			return ret;
		}

		public override int ProgramSectorKeys(int sector, byte[] readKey, byte[] writeKey, byte[] newReadKey, byte[] newWriteKey)
		{
			// Does not support this operation
			//
			int ret = ERR_FARGO_INVALID_OPERATION;

			return ret;
		}

		public override int ReadAIDSfromMAD(byte[] readKey, byte[] data)
		{
			// Card-application and MAD operations are not supported by this device.
			int ret = ERR_FARGO_INVALID_OPERATION;

			return ret;
		}

		public override int ProgramAIDToMAD(byte[] AID, int sector, byte[] readKey, byte[] writeKey)
		{
			int ret = ERR_FARGO_INVALID_OPERATION;

			return ret;
		}

		public override string ReadFile(PCSCUtils SCReader, byte[] AID, int fileNo, byte[] cardMasterKey, byte[] applicationMasterKey,
		   byte[] applicationROKey, byte[] applicationROKeyNo, ref byte[] data)
		{
			return "";
		}

		public override string WriteFile(PCSCUtils SCReader, byte[] AID, int fileNo, byte[] currentCMK, byte[] currentAPPMK,
			byte[] currentAPPVK, byte[] currentOCPSK, byte[] currentAPPVKNo, byte[] newCMK, byte[] newAPPMK, byte[] newAPPVK,
			byte[] newOCPSK, byte[] newAPPVKNo, ref byte[] data, bool formatCard, int formatLength = 0)
		{
			return "";
		}

		public override void PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
		}
		
		public override string GetErrorString(int errNum)
		{
			string msgStr = "";

			switch (errNum)
			{
				case ERR_FARGO_EXCEPTION:
					// Returns the message from the most recent failure; each public call clears it
					// first.
					msgStr = _exceptionMessage;
					break;

				case ERR_NO_PCSC_CLASS:
					msgStr = Resources.GetString("NoPCSCClassError.Text");
					break;

				case ERR_FARGO_INVALID_CSN_LENGTH:
					msgStr = Resources.GetString("CSNLengthError.Text");
					break;

				case ERR_FARGO_INVALID_OPERATION:
					msgStr = Resources.GetString("OperationError.Text");
					break;

				default:
					// Codes not listed here are passed to the PCSC layer.
					msgStr = (_pcsc ?? new PCSC(Resources)).GetErrorString(errNum);
					break;
			}
			return msgStr;
		}

	} // class
} // namespace
