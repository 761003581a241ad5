/*
 * Fulfils the SmartCard device contract with overrides that report success without touching any
 * reader. Each int-returning override returns 0, the two file operations return an empty string,
 * print requests are cancelled, and every error number maps to an empty message. A caller that
 * treats 0 or an empty string as success will see every call on this device succeed.
 */
using System.Drawing.Printing;

namespace SmartCardLib
{
	internal class ACR120IClassDevice:SmartCard
	{
		/// <summary>
		/// The device type goes unchanged to the SmartCard base constructor; this class keeps no
		/// state of its own.
		/// </summary>
		public ACR120IClassDevice(IniFileLib.SmartCardInfo.DeviceTypes type):base(type)
		{
		}

		public override int OpenDevice(string deviceName, string port, string baud)
		{
			// Returns 0 for any device name, port and baud, including null or empty ones, since
			// none of them is read.
			return 0;
		}

		public override int CloseDevice(bool ejectFlag, bool waitFlag)
		{
			return 0;
		}

		public override int TestConnection(string deviceName, string port, string baud)
		{
			return 0;
		}

		public override int ReadCardSerialNumber(ref string cardSerialNumber)
		{
			return 0;
		}

		public override int ProgramAIDToMAD(byte[] AID,
											int    sector,
											byte[] readKey,
											byte[] writeKey)
		{
			return 0;
		}

		public override int ReadAIDSfromMAD(byte[] readKey, byte[] data)
		{
			return 0;
		}

		public override int ProgramSectorKeys(int    sector,
											  byte[] readKey,
											  byte[] writeKey,
											  byte[] newReadKey,
											  byte[] newWriteKey)
		{
			return 0;
		}

		public override int ReadBlock(int     sector,
									  int     block,
									  byte[]  readKey,
									  int     numFmtBits,
									  ref byte[] data,
									  ref int numNibbles,
									  bool    smartFrame,
									  bool    smartPIN)
		{
			return 0;
		}

		public override int WriteBlock(int sector,
									   int block,
									   byte[] writeKey,
									   byte[] readKey,
									   byte[] data,
									   int numBits,
									   bool smartFrame,
									   bool smartPIN)
		{
			return 0;
		}

		public override string ReadFile(PCSCUtils SCReader,
										byte[]    AID,
										int       fileNo,
										byte[]    cardMasterKey,
										byte[]    applicationMasterKey,
										byte[]    applicationROKey,
										byte[]    applicationROKeyNo,
										ref byte[] data)
		{
			// The ref data buffer is left exactly as the caller passed it.
			return "";
		}

		public override string WriteFile(PCSCUtils SCReader,
										 byte[]    AID,
										 int       fileNo,
										 byte[]    currentCMK,
										 byte[]    currentAPPMK,
										 byte[]    currentAPPVK,
										 byte[]    currentOCPSK,
										 byte[]    currentAPPVKNo,
										 byte[]    newCMK,
										 byte[]    newAPPMK,
										 byte[]    newAPPVK,
										 byte[]    newOCPSK,
										 byte[]    newAPPVKNo,
										 ref byte[] data,
										 bool    formatCard,
										 int       formatLength = 0)
		{
			return "";
		}

		public override void PrintPage(object sender, PrintPageEventArgs e)
		{
			// Cancelling with HasMorePages false ends the print job before any page is produced.
			e.Cancel = true;
			e.HasMorePages = false;
		}
		
		/// <summary>
		/// Every code, known or not, yields an empty message.
		/// </summary>
		public override string GetErrorString(int errNum)
		{
			string			message = "";
			int				err;

			err = errNum;
			message = "";
			return message;
		}
	}
}
