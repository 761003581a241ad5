/*
 * Drives a USB contactless reader through the native ACR120U library, reading and writing 16-byte
 * blocks grouped four to a sector. Cpsmlib converts block data to and from the frame layout.
 * OpenDevice must run first: it stores the reader handle in _rHandle, which every later native
 * call uses, and CloseDevice releases it. Each block access logs into the sector first, with key
 * type AA and the read key for reads or BB and the write key for writes. Writes go through
 * CheckTransportState, which may rewrite the sector trailer first. The directory methods build on
 * ReadBlock and WriteBlock for sector 0 blocks 1 and 2, and GetErrorString turns the negative
 * result codes into resource text.
 */
using System.Drawing.Printing;

namespace SmartCardLib
{
	public class ACR120MifareDevice:SmartCard
	{
		/// <summary>
		/// Port numbers 1 to 8 parsed by OpenDevice map to the zero-based values the native open
		/// call takes, e.g. port 3 becomes USB3 = 2.
		/// </summary>
		public enum ACR120U_PORTS
		{
			USB1 = 0,
			USB2 = 1,
			USB3 = 2,
			USB4 = 3,
			USB5 = 4,
			USB6 = 5,
			USB7 = 6,
			USB8 = 7
		}

		/// <summary>
		/// Key-type bytes passed to ACR120_Login; this class uses only AA with the read key and BB
		/// with the write key, always with stored number 0.
		/// </summary>
		public enum ACR120U_LOGIN_KEYTYPES
		{
			AA = 0xAA,	
			BB = 0xBB,
			DEFAULT_AA = 0xAD,	
			DEFAULT_BB = 0xBD,	
			DEFAULT_FF = 0xFD,	
			STORED_A= 0xAF,
			STORED_B = 0xBF
		}

		/// <summary>
		/// 0 means success and every failure code is negative; the -101 to -105 codes are produced
		/// by this class itself rather than the native library, and GetErrorString translates all
		/// of them.
		/// </summary>
		public const  int				ACR120U_OK = 0;
		public const  int				ERR_ACR120U_NO_SMARTFRAME = -16;
		public const  int				ERR_ACR120U_INTERNAL_UNEXPECTED = -1000;
		public const  int				ERR_ACR120U_PORT_INVALID = -2000;
		public const  int				ERR_ACR120U_PORT_OCCUPIED = -2010;
		public const  int				ERR_ACR120U_HANDLE_INVALID = -2020;
		public const  int				ERR_ACR120U_INCORRECT_PARAM  = -2030;
		public const  int				ERR_ACR120U_READER_NO_TAG    = -3000;
		public const  int				ERR_ACR120U_READER_OP_FAILURE = -3030;
		public const  int				ERR_ACR120U_READER_UNKNOWN   = -3040;
		public const  int				ERR_ACR120U_READER_LOGIN_INVALID_STORED_KEY_FORMAT = -4010;
		public const  int				ERR_ACR120U_READER_LOGIN_FAIL = -4011;
		public const  int				ERR_ACR120U_READER_OP_AUTH_FAIL = -4012;
		public const  int				ERR_ACR120U_READER_DEC_EMPTY = -4030;
		public const  int				ERR_ACR120U_READER_VALUE_INC_OVERFLOW = -4031;
		public const  int				ERR_ACR120U_READER_VALUE_OP_FAILURE = -4032;
		public const  int				ERR_ACR120U_READER_VALUE_INVALID_BLOCK = -4033;
		public const  int				ERR_ACR120U_READER_VALUE_ACCESS_FAILURE = -4034;
		public const  int				ERR_ACR120U_INVALID_SECTOR_KEYS = -101;
		public const  int				ERR_ACR120U_INVALID_SECTOR = -102;
		public const  int				ERR_ACR120U_TOOLONG_SMARTFRAME = -103;
		public const  int				ERR_ACR120U_TOOLONG_SMARTPIN = -104;
		public const  int				ERR_ACR120U_INVALID_SMARTPIN = -105;
		/// <summary>
		/// Size of the serial-number buffer given to ACR120_Select; the longest format
		/// ReadCardSerialNumber builds uses 10 of these bytes.
		/// </summary>
		public const ushort				ACR120U_SN_LEN = 11;
		public const ushort				ACR120U_KEY_LEN = 6;
		public const ushort				ACR120U_MAX_TAG_LIST = 10;

		/// <summary>
		/// Byte arrays marshalled as LPArray reach the native side as pointers to their first
		/// element, so results are written straight into the caller's buffer, which must already be
		/// large enough.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("ACR120U.Dll" , 
												   EntryPoint="ACR120_Open")]
		public static extern short ACR120_Open(short port);
		[System.Runtime.InteropServices.DllImport("ACR120U.Dll" , 
												   EntryPoint="ACR120_Close")]
		public static extern short ACR120_Close(short reader);
		[System.Runtime.InteropServices.DllImport("ACR120U.Dll" , 
												  EntryPoint="ACR120_Select")]
		public static extern short ACR120_Select(short reader,
												 ref byte tagType,
												 ref byte tagLen,
												 [System.Runtime.InteropServices.
												   MarshalAs(System.Runtime.
												   InteropServices.
												   UnmanagedType.LPArray)]
												 byte[] csn);
		[System.Runtime.InteropServices.DllImport("ACR120U.Dll" , 
												  EntryPoint="ACR120_Login")]
		public static extern short ACR120_Login(short reader,
												byte sector,
												byte keyType,
												int storedNo,
												[System.Runtime.InteropServices.
												   MarshalAs(System.Runtime.
												   InteropServices.
                                                   UnmanagedType.LPArray)]
												byte[] key);
		[System.Runtime.InteropServices.DllImport("ACR120U.Dll" , 
												EntryPoint="ACR120_Read")]
		public static extern short ACR120_Read(short reader,
											   byte block,
											   [System.Runtime.InteropServices.
												 MarshalAs(System.Runtime.
												 InteropServices.
												 UnmanagedType.LPArray)]
											   byte[] blockData);
		[System.Runtime.InteropServices.DllImport("ACR120U.Dll" , 
												  EntryPoint="ACR120_Write")]
		public static extern short ACR120_Write(short reader, byte block,
												[System.Runtime.InteropServices.
												  MarshalAs(System.Runtime.
												  InteropServices.
                                                  UnmanagedType.LPArray)]
												byte[] blockData);
		[System.Runtime.InteropServices.DllImport("ACR120U.Dll" , 
												  EntryPoint="ACR120_Power")]
		public static extern short ACR120_Power(short reader, byte state);
		[System.Runtime.InteropServices.DllImport("ACR120U.Dll" , 
											EntryPoint="ACR120_ReadUserPort")]
		public static extern short ACR120_ReadUserPort(short reader,
													   ref byte portState);
		[System.Runtime.InteropServices.DllImport("ACR120U.Dll" , 
												  EntryPoint="ACR120_WriteUserPort")]
		public static extern short ACR120_WriteUserPort(short reader,
													   byte portState);
		[System.Runtime.InteropServices.DllImport("ACR120U.Dll" , 
												  EntryPoint="ACR120_ListTags")]
		public static extern short ACR120_ListTags(short reader,
												   ref byte tagFound,
												   [System.Runtime.InteropServices.
												     MarshalAs(System.Runtime.
												     InteropServices.
                                                     UnmanagedType.LPArray)]
												   byte[] tagType,
												   [System.Runtime.InteropServices.
												     MarshalAs(System.Runtime.
												     InteropServices.
                                                     UnmanagedType.LPArray)]
												   byte[] tagLength,
												   [System.Runtime.InteropServices.
												     MarshalAs(System.Runtime.
												     InteropServices.
                                                     UnmanagedType.LPArray)]
												   byte[][] csn);
		[System.Runtime.InteropServices.DllImport("ACR120U.Dll" , 
												  EntryPoint="ACR120_Reset")]
		public static extern short ACR120_Reset(short reader);
		[System.Runtime.InteropServices.DllImport("ACR120U.Dll" , 
												EntryPoint="ACR120_RequestDLLVersion")]
		public static extern short ACR120_RequestDLLVersion(ref byte versionInfoLength,
															[System.Runtime.InteropServices.
															  MarshalAs(System.Runtime.
															  InteropServices.
															  UnmanagedType.LPArray)]
															byte[] versionInfo);
		/// <summary>
		/// The length argument is a bit count; ReadBlock and WriteBlock pair these converters with
		/// 17-byte frame buffers.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("Cpsmlib.Dll" , 
												  EntryPoint="deFromSmartFrame")]
		public static extern int deFromSmartFrame(
									ref byte length,
									[System.Runtime.InteropServices.
									  MarshalAs(System.Runtime.
									  InteropServices.
									  UnmanagedType.
									  LPArray)]
									byte[] smartFrame,
									[System.Runtime.InteropServices.
									  MarshalAs(System.Runtime.
									  InteropServices.
									  UnmanagedType.
									  LPArray)]
									byte[] data);
		[System.Runtime.InteropServices.DllImport("Cpsmlib.Dll" , 
												  EntryPoint="deToSmartFrame")]
		public static extern int deToSmartFrame(
									byte length,
									[System.Runtime.InteropServices.
									  MarshalAs(System.Runtime.
									  InteropServices.
									  UnmanagedType.
									  LPArray)]
									byte[] data,
									[System.Runtime.InteropServices.
									  MarshalAs(System.Runtime.
									  InteropServices.
									  UnmanagedType.
									  LPArray)]
									byte[] smartFrame);


		/// <summary>
		/// Holds the raw ACR120_Open result and is passed to every native call, so it is only
		/// meaningful after a successful open.
		/// </summary>
		private short                 _rHandle = 0;
		/// <summary>
		/// Set once ProgramAIDToMAD has written the sector number into block 1 byte 1 for AID 0x51
		/// 0x20, so later programming in the same session leaves that byte alone; OpenDevice clears
		/// it.
		/// </summary>
		private bool                  _infoPgmed = false;

		public ACR120MifareDevice(IniFileLib.SmartCardInfo.DeviceTypes type):base(type)
		{
		}

		public override int OpenDevice(string deviceName, string port, string baud)
		{
			string             temp;
			int                count;
			short               portNo;
			int					err;

			DisplayStatus("OpenDevice.Text");

			// The port text is expected to be the resource prefix, one separator character, then
			// the number; count skips both, so a 3-character prefix with a 5-character port gives
			// Substring(4, 1). A port shorter than count characters throws
			// ArgumentOutOfRangeException.
			temp = Resources.GetString("USB.Text");
			count = temp.Length + 1;
			temp = port.Substring(count, port.Length - count);
			switch (temp)
			{
				case "1":
					portNo = (short) ACR120U_PORTS.USB1;
					break;
				case "2":
					portNo = (short) ACR120U_PORTS.USB2;
					break;
				case "3":
					portNo = (short) ACR120U_PORTS.USB3;
					break;
				case "4":
					portNo = (short) ACR120U_PORTS.USB4;
					break ;
				case "5":
					portNo = (short) ACR120U_PORTS.USB5;
					break ;
				case "6":
					portNo = (short) ACR120U_PORTS.USB6;
					break ;
				case "7":
					portNo = (short) ACR120U_PORTS.USB7;
					break ;
				case "8":
					portNo = (short) ACR120U_PORTS.USB8;
					break ;
				// Anything other than 1 to 8, such as "9" or an empty suffix, falls back to the
				// first port.
				default:
					portNo = (short) ACR120U_PORTS.USB1;
					break;
			}
			UpdateStatus();
			err = ACR120_Open(portNo);
			// The open result doubles as the handle; any nonzero result also closes the status
			// display, and the value is returned unchanged.
			_rHandle = (short) err;
			if (err != ACR120U_OK)
				CloseStatus();
			// Cleared on every open so ProgramAIDToMAD may write the sector byte again in the new
			// session.
			_infoPgmed = false;
			return err;
		}

		public override int CloseDevice(bool ejectFlag, bool waitFlag)
		{
			int	err;

			// The status display is closed whatever the native close returns.
			err = ACR120_Close(_rHandle);
			CloseStatus();
			return err;
		}

		public override int TestConnection(string deviceName, string port, string baud)
		{
			int				err;

			// An error from opening (a negative code) is returned in preference to the close result.
			err = OpenDevice(deviceName, port, baud);
			// The handle from the attempted open is closed even when the open failed, so a test
			// never leaves the reader open.
			int closeErr = ACR120_Close(_rHandle);
			if (err >= ACR120U_OK)
				err = closeErr;
			CloseStatus();
			return err;
		}

		public override int ReadCardSerialNumber(ref string cardSerialNumber)
		{
			int				err;
			byte[]			SN;
			byte			lenSN = 0;
			byte			tagType = 0;

			DisplayStatus("ReadCardNum.Text");
			SN = new byte[ACR120U_SN_LEN] ;
			err = ACR120_Select(_rHandle, ref tagType, ref lenSN, SN);
			if (err == ACR120U_OK)
			{
				// Bytes are printed last-first as two lowercase hex digits, so SN 01 02 03 04
				// gives "04030201"; 7-byte IDs give 14 digits and any other length is treated as
				// 10 bytes, giving 20. On failure cardSerialNumber keeps its passed-in value.
				if (lenSN == 4)
					cardSerialNumber = 	string.Format("{0,2:x2}{1,2:x2}{2,2:x2}{3,2:x2}",
											  SN[3], SN[2], SN[1], SN[0]);
				else if (lenSN == 7)
					cardSerialNumber = 	string.Format("{0,2:x2}{1,2:x2}{2,2:x2}{3,2:x2}{4,2:x2}{5,2:x2}{6,2:x2}",
											  SN[6], SN[5], SN[4], SN[3],
											  SN[2], SN[1], SN[0]);
				else
					cardSerialNumber = 	string.Format("{0,2:x2}{1,2:x2}{2,2:x2}{3,2:x2}{4,2:x2}{5,2:x2}{6,2:x2}{7,2:x2}{8,2:x2}{9,2:x2}",
											  SN[9], SN[8], SN[7], SN[6],
											  SN[5], SN[4], SN[3], SN[2],
											  SN[1], SN[0]);
			}
			else
				CloseStatus();
			return err;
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
			int				err;
			byte			addr;

			DisplayStatus("ReadBlock.Text", sector);

			// The block read below is attempted only after this login succeeds.
			err = ACR120_Login(_rHandle, (byte) sector,
							   (byte) ACR120U_LOGIN_KEYTYPES.AA, 0, readKey);
			if (err == ACR120U_OK)
			{
				UpdateStatus();
				// Four blocks per sector: sector 2, block 1 gives address 9. The byte cast needs
				// sector * 4 + block below 256.
				addr = (byte) (sector * 4 + block);
				err = ACR120_Read(_rHandle, addr, data);
			}
			// A general reader failure from either the login or the read is reported as wrong
			// sector keys.
			if (err == ERR_ACR120U_READER_OP_FAILURE)
			{
				err = ERR_ACR120U_INVALID_SECTOR_KEYS;
				CloseStatus();
			}
			else if (err == ACR120U_OK)
			{
				// Block 1 with smartPIN goes through DecodePIN: numNibbles bytes of temp are
				// copied into data and the count is then doubled, so 5 becomes 10. Blocks decoded
				// neither way return all 16 bytes with numNibbles set to 32.
				if (smartPIN & block == 1)
				{
					byte[] temp = new byte[17];

					err = DecodePIN(data, ref numNibbles, ref temp);
					if (err == ACR120U_OK)
					{
						for (int count = 0; count < numNibbles; count++)
							data[count] = temp[count];
						numNibbles *=2;
					}
					else
						err = ERR_ACR120U_INVALID_SMARTPIN;
				}
				else if (smartFrame)
				{
					byte		 temp = 0;
					byte[]		 temp2 = new byte[17];

					// temp receives the decoded length in bits: 26 bits gives numNibbles 6 and
					// copies 4 bytes, a partial byte rounding up. A converter error is returned
					// with data left as read.
					err = deFromSmartFrame(ref temp, data, temp2);
					if (err == ACR120U_OK)
					{
						numNibbles = temp / 4;
						byte len = (byte) (temp % 8 == 0 ? temp / 8 : temp/8 + 1);
						for (int count = 0; count < len; count++)
							data[count] = temp2[count];
					}
				}
				else
					numNibbles = 32;
			}
			else
				CloseStatus();
			// On success the status display stays open; only the failure paths close it.
			return err;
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
			int		err;

			DisplayStatus("WriteBlock.Text", sector);
			// The sector trailer is checked, and possibly rewritten with the current keys, before
			// any write; a failure there stops the write.
			err = CheckTransportState(sector, readKey, writeKey);
			if (err != ACR120U_OK)
			{
				CloseStatus();
				return err;
			}
			// readKey serves only the trailer check above; the write itself authenticates with
			// writeKey.
			err = ACR120_Login(_rHandle, (byte) sector,
							   (byte) ACR120U_LOGIN_KEYTYPES.BB, 0, writeKey);
			if (err == ACR120U_OK)
			{
				byte addr = (byte) (sector * 4 + block);

				UpdateStatus();
				if (smartPIN & block == 1)
				{
					byte[] temp = new byte[17];

					// numBits is rounded up to whole bytes for the PIN encoder, so leftover bits
					// are kept.
					err = EncodePIN(data, (numBits + 7) / 8, ref temp);
					// Any PIN-encoder failure is reported as too long, whatever its code.
					if (err == ACR120U_OK)
						err = ACR120_Write(_rHandle, addr, temp);
					else
						err = ERR_ACR120U_TOOLONG_SMARTPIN;	
				}
				else if (smartFrame)
				{
					byte[] temp = new byte[17];

					// numBits is cast to byte, so values above 255 wrap. Only -1 is renamed to
					// too-long; other nonzero converter codes are returned as they are and nothing
					// is written.
					err = deToSmartFrame((byte) numBits, data, temp);
					if (err == ACR120U_OK)
						err = ACR120_Write(_rHandle, addr, temp);
					else if (err == -1)
						err = ERR_ACR120U_TOOLONG_SMARTFRAME;
				}
				else
					err = ACR120_Write(_rHandle, addr, data);
			}
			else
				CloseStatus();
			// Covers both a failed login and a failed native write.
			if (err == ERR_ACR120U_READER_OP_FAILURE)
				err = ERR_ACR120U_INVALID_SECTOR_KEYS;
			return err;
		}

		public override int ProgramSectorKeys(int sector,
											  byte[] readKey,
											  byte[] writeKey,
											  byte[] newReadKey,
											  byte[] newWriteKey)
		{
			// Builds a 16-byte trailer image in a 17-byte buffer: new key A in bytes 0–5, four
			// fixed access bytes in 6–9 (the same ones SetAccessBits writes) and new key B in
			// 10–15; each new key needs at least 6 bytes.
			byte[]		data = new byte [17];
			int			err;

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

			// Block 3 is the sector trailer; the current keys authenticate the write, and numBits
			// 0 with both flags false sends data unchanged.
			err = WriteBlock(sector, 3, writeKey, readKey, data, 0, false, false);
			// INTERNAL_UNEXPECTED from the write counts as success, as in SetAccessBits.
			if (err == ERR_ACR120U_INTERNAL_UNEXPECTED)
				err = ACR120U_OK;
			return err;
		}

		public override int ReadAIDSfromMAD(byte[] readKey, byte[] data)
		{
			byte[] temp1 = new byte[17];
			byte[] temp2 = new byte[17];
			int		numNibbles = 0;
			int		err;

			// Reads sector 0 blocks 1 and 2 with the same key; data gets 32 bytes, block 1 then
			// block 2, only if both reads succeed, so it needs room for 32 bytes and is untouched
			// on error.
			err = ReadBlock(0, 1, readKey, 0, ref temp1, ref numNibbles, false, false);
			if (err == ACR120U_OK)
			{
				err = ReadBlock(0, 2, readKey, 0, ref temp2, ref numNibbles, false, false);
				if (err == ACR120U_OK)
				{
					for (int count = 0; count < 16; count++)
						data[count] = temp1[count];
					for (int count = 0; count < 16; count++)
						data[count+16] = temp2[count];
				}
			}
			return err;
		}

		public override int ProgramAIDToMAD(byte[] AID,
										int sector,
										byte[] readKey,
										byte[] writeKey)
		{
			byte[]		temp1 = new byte[17];
			byte[]		temp2 = new byte[17];
			int         numNibbles = 0;
			int			err;

			// Both directory blocks are read first so untouched entries and the CRC input match
			// the card's current contents.
			err = ReadBlock(0, 1, readKey, 0, ref temp1, ref numNibbles, false, false);
			if (err == ACR120U_OK)
			{
				err = ReadBlock(0, 2, readKey, 0, ref temp2, ref numNibbles, false, false);
				if (err == ACR120U_OK)
				{
					// Each sector owns two bytes: sectors 1–7 sit in block 1 at sector*2 (sector 3
					// uses bytes 6 and 7), sectors 8–15 in block 2 at (sector-8)*2 (sector 10 uses
					// bytes 4 and 5). Sector 16 or above returns INVALID_SECTOR before any write.
					if (sector > 0 & sector < 8)
					{
						temp1[sector*2] = AID[0];
						temp1[sector*2+1] = AID[1];				
					}
					else if (sector < 16)
					{
						temp2[(sector-8)*2] = AID[0];
						temp2[(sector-8)*2+1] = AID[1];				
					}
					else
						return ERR_ACR120U_INVALID_SECTOR;

					// For AID 0x51 0x20, byte 1 of block 1 receives the sector number, only the
					// first time in a session.
					if (AID[0] == 0x51 & AID[1] == 0x20 & !_infoPgmed)
					{
						temp1[1] = (byte) sector;
						_infoPgmed = true;
					}
					// Byte 0 is cleared before ComputeCRC runs over both blocks, then receives the
					// result.
					temp1[0] = 0;
					temp1[0] = ComputeCRC(temp1, temp2);
					// Block 1 is always written because it carries the CRC; block 2 changed only
					// for sectors above 7, so it is written only then and only after block 1
					// succeeded.
					err = WriteBlock(0, 1, writeKey, readKey, temp1, 0, false, false);
					if (err == ACR120U_OK & sector > 7)
						err = WriteBlock(0, 2, writeKey, readKey, temp2, 0, false, false);
				}
			}
			return err;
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
			// Returns an empty string and leaves data unchanged; file operations do nothing on
			// this device.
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
										 bool      formatCard,
										 int       formatLength = 0)
		{
			return "";
		}

		public override void PrintPage(object sender, PrintPageEventArgs e)
		{
			// Cancels the print job at once, so nothing is printed.
			e.Cancel = true;
			e.HasMorePages = false;
		}
		
		public override string GetErrorString(int errNum)
		{
			string			message = "";
			int				err;

			err = errNum;
			// The three login codes share one message and the five value-operation codes another;
			// any code without a case, including ACR120U_OK, gets the unknown-error text with the
			// number appended, e.g. "-5".
			switch (err)
			{
				case ERR_ACR120U_INTERNAL_UNEXPECTED:
					message = Resources.GetString("InternalError.Text");
					break;
				case ERR_ACR120U_PORT_INVALID:
					message = Resources.GetString("UnknownPortError.Text");
					break;
				case ERR_ACR120U_PORT_OCCUPIED:
					message = Resources.GetString("OpenPortError.Text");
					break;
				case ERR_ACR120U_HANDLE_INVALID:
					message = Resources.GetString("InvalidHandleError.Text");
					break;
				case ERR_ACR120U_INCORRECT_PARAM:
					message = Resources.GetString("InvalidParamError.Text");
					break;
				case ERR_ACR120U_READER_NO_TAG:
					message = Resources.GetString("NoCardError.Text");
					break;
				case ERR_ACR120U_READER_OP_FAILURE:
					message = Resources.GetString("GeneralFailureError.Text");
					break;
				case ERR_ACR120U_READER_UNKNOWN:
					message = Resources.GetString("UnknownReaderError.Text");
					break;
				case ERR_ACR120U_READER_LOGIN_INVALID_STORED_KEY_FORMAT:
					message = Resources.GetString("LoginError.Text");
					break;
				case ERR_ACR120U_READER_LOGIN_FAIL:
					message = Resources.GetString("LoginError.Text");
					break;
				case ERR_ACR120U_READER_OP_AUTH_FAIL:
					message = Resources.GetString("LoginError.Text");
					break;
				case ERR_ACR120U_READER_DEC_EMPTY:
					message = Resources.GetString("InvalidOperationError.Text");
					break;
				case ERR_ACR120U_READER_VALUE_INC_OVERFLOW:
					message = Resources.GetString("InvalidOperationError.Text");
					break;
				case ERR_ACR120U_READER_VALUE_OP_FAILURE:
					message = Resources.GetString("InvalidOperationError.Text");
					break;
				case ERR_ACR120U_READER_VALUE_INVALID_BLOCK:
					message = Resources.GetString("InvalidOperationError.Text");
					break;
				case ERR_ACR120U_READER_VALUE_ACCESS_FAILURE:
					message = Resources.GetString("InvalidOperationError.Text");
					break;
				case ERR_ACR120U_INVALID_SECTOR_KEYS:
					message = Resources.GetString("InvalidSectorKeysError.Text");
					break;
				case ERR_ACR120U_INVALID_SECTOR:
					message = Resources.GetString("InvalidSecBlockError.Text");
					break;
				case ERR_ACR120U_NO_SMARTFRAME:
					message = Resources.GetString("NoSmartFrameError.Text");
					break;
				case ERR_ACR120U_TOOLONG_SMARTFRAME:
					message = Resources.GetString("SmartFrameDataToLong.Text");
					break;
				case ERR_ACR120U_TOOLONG_SMARTPIN:
					message = Resources.GetString("SmartPinToLong.Text");
					break;
				case ERR_ACR120U_INVALID_SMARTPIN:
					message = Resources.GetString("SmartPinInvalid.Text");
					break;
				default:
					message = Resources.GetString("UnknownError.Text");
					message += errNum.ToString();
					break;
			}
			return message;
		}

#region / ** Access Model Methods * /

		/// <summary>
		/// Logs in with the read key and reads the trailer at block 3; when bytes 6–8 are FF 07 80
		/// it calls SetAccessBits with the given keys, otherwise it returns OK without writing. A
		/// general login failure becomes INVALID_SECTOR_KEYS, while a failed trailer read returns
		/// its own code.
		/// </summary>
		private int CheckTransportState(int     sector,
										byte[]  readKey,
										byte[]  writeKey)
		{
			int                 err;
			byte                blockAddress;
			byte[]              readData = new byte[17];

			err = ACR120_Login(_rHandle, (byte) sector,
							   (byte) ACR120U_LOGIN_KEYTYPES.AA, 0, readKey);
			if (err == ACR120U_OK)
			{
				blockAddress = (byte) (sector * 4 + 3);
				err = ACR120_Read(_rHandle, blockAddress, readData);
				if (err == ACR120U_OK)
				{
					if (readData[6] == 0xFF & readData[7] == 0x07 & readData[8] == 0x80)
					{
						err = SetAccessBits(sector, readKey, writeKey);
						return err;
					}
					else
						err = ACR120U_OK;
				}
			}
			else if (err == ERR_ACR120U_READER_OP_FAILURE)
				err = ERR_ACR120U_INVALID_SECTOR_KEYS;
			return err;
		}

		/// <summary>
		/// Writes block 3 directly, relying on the key-A login CheckTransportState made just
		/// before; it does no login itself. The layout matches ProgramSectorKeys, with readKey as
		/// key A and writeKey as key B.
		/// </summary>
		private int SetAccessBits(int     sector,
							      byte[]  readKey,
							      byte[]  writeKey)
		{
			int                err;
			byte               blockAddress;

			byte[]              data = { readKey[0], readKey[1], readKey[2], readKey[3], readKey[4], readKey[5],
										 0x78, 0x77, 0x88, 0xC1,
										 writeKey[0], writeKey[1], writeKey[2], writeKey[3], writeKey[4], writeKey[5],
										 0
									   };
			blockAddress = (byte) (sector * 4 + 3);
			err = ACR120_Write(_rHandle, blockAddress, data);
			// INTERNAL_UNEXPECTED from the write counts as success, as in ProgramSectorKeys.
			if (err == ERR_ACR120U_INTERNAL_UNEXPECTED)
				err = ACR120U_OK;
			return err;
		}
#endregion
	}
}
