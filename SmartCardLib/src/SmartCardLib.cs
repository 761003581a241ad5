/*
 * Wraps the Windows PC/SC smart card API in one class that lists readers, connects to a card,
 * sends APDU commands and turns result codes into localized messages. The methods share state
 * through fields: EstablishContext stores a context handle, Connect stores the card handle and the
 * negotiated protocol, and every native call overwrites _lastError. Connect must succeed before
 * Transmit or the card commands run, because they send on the stored card handle and protocol;
 * Disconnect clears the handle and releases the context. The card commands (GetUID, LoadKey,
 * AuthenticateMifareKey, ReadBinary, WriteBinary) each fill an APDU_Command, pass it to Transmit
 * and join the last two response bytes into a status word, so 0x90 and 0x00 give 0x9000,
 * PCSC_SUCCESS.
 */
using System;
using System.Runtime.InteropServices;
using System.Resources;

namespace SmartCardLib
{
		/// <summary>
		/// Keeps one context handle and one card handle at a time in its fields. Connect overwrites
		/// both, so an instance serves one connection after another rather than several together.
		/// </summary>
		public class PCSC
	{
		/// <summary>
		/// Header bytes CLA, INS, P1 and P2. Transmit writes the single length byte at this index,
		/// right after the header.
		/// </summary>
		public const int APDU_HEADER_LENGTH = 4;
		public const int APDU_SW_LENGTH = 2;
		/// <summary>
		/// Size of the receive buffer in Transmit and the most bytes a response can fill, status
		/// word included.
		/// </summary>
		public const int APDU_MAX_RESPONSE = 512;
		
		/// <summary>
		/// Scope values for SCardEstablishContext; only SCARD_SCOPE_USER is passed in this class.
		/// </summary>
		public const int SCARD_SCOPE_USER = 0;
		public const int SCARD_SCOPE_TERMINAL = 1;
		public const int SCARD_SCOPE_SYSTEM = 2;
		
		/// <summary>
		/// Share modes for SCardConnect; Connect asks for shared access.
		/// </summary>
		public const uint SCARD_SHARE_EXCLUSIVE = 0x00000001;
		public const uint SCARD_SHARE_SHARED = 0x00000002;
		public const uint SCARD_SHARE_DIRECT = 0x00000003;
		
		/// <summary>
		/// Dispositions for SCardDisconnect; Disconnect picks eject or unpower from its flag.
		/// </summary>
		public const uint SCARD_CARD_LEAVE = 0x00000000; 
		public const uint SCARD_CARD_RESET = 0x00000001;
		public const uint SCARD_CARD_UNPOWER = 0x00000002;
		public const uint SCARD_CARD_EJECT = 0x00000003;
		
		/// <summary>
		/// Protocol bit flags. Connect offers T0 | T1 (0x3), and the value the reader chooses
		/// replaces _protocol.
		/// </summary>
		public const uint SCARD_PROTOCOL_UNDEFINED = 0x00000000;
		public const uint SCARD_PROTOCOL_T0 = 0x00000001;
		public const uint SCARD_PROTOCOL_T1 = 0x00000002;
		public const uint SCARD_PROTOCOL_RAW = 0x00010000;
		public const uint SCARD_PROTOCOL_DEFAULT = 0x80000000;
		
		/// <summary>
		/// Result codes of the native SCard calls, kept in _lastError; GetErrorString gives most of
		/// them one shared message.
		/// </summary>
		public const uint SCARD_F_INTERNAL_ERROR = 0x80100001;
		public const uint SCARD_E_CANCELLED = 0x80100002;
		public const uint SCARD_E_INVALID_HANDLE = 0x80100003;
		public const uint SCARD_E_INVALID_PARAMETER = 0x80100004;
		public const uint SCARD_E_INVALID_TARGET = 0x80100005;
		public const uint SCARD_E_NO_MEMORY = 0x80100006;
		public const uint SCARD_F_WAITED_TOO_LONG = 0x80100007;
		public const uint SCARD_E_INSUFFICIENT_BUFFER = 0x80100008;
		public const uint SCARD_E_UNKNOWN_READER = 0x80100009;
		public const uint SCARD_E_TIMEOUT = 0x8010000A;
		public const uint SCARD_E_SHARING_VIOLATION = 0x8010000B;
		public const uint SCARD_E_NO_SMARTCARD = 0x8010000C;
		public const uint SCARD_E_UNKNOWN_CARD = 0x8010000D;
		public const uint SCARD_E_CANT_DISPOSE = 0x8010000E;
		public const uint SCARD_E_PROTO_MISMATCH = 0x8010000F;
		public const uint SCARD_E_NOT_READY = 0x80100010;
		public const uint SCARD_E_INVALID_VALUE = 0x80100011;
		public const uint SCARD_E_SYSTEM_CANCELLED = 0x80100012;
		public const uint SCARD_F_COMM_ERROR = 0x80100013;
		public const uint SCARD_F_UNKNOWN_ERROR = 0x80100014;
		public const uint SCARD_E_INVALID_ATR = 0x80100015;
		public const uint SCARD_E_NOT_TRANSACTED = 0x80100016;
		public const uint SCARD_E_READER_UNAVAILABLE = 0x80100017;
		public const uint SCARD_P_SHUTDOWN = 0x80100018;
		public const uint SCARD_E_PCI_TOO_SMALL = 0x80100019;
		public const uint SCARD_E_READER_UNSUPPORTED = 0x8010001A;
		public const uint SCARD_E_DUPLICATE_READER = 0x8010001B;
		public const uint SCARD_E_CARD_UNSUPPORTED = 0x8010001C;
		public const uint SCARD_E_NO_SERVICE = 0x8010001D;
		public const uint SCARD_E_SERVICE_STOPPED = 0x8010001E;
		public const uint SCARD_E_UNEXPECTED = 0x8010001F;
		public const uint SCARD_E_ICC_INSTALLATION = 0x80100020;
		public const uint SCARD_E_ICC_CREATEORDER = 0x80100021;
		public const uint SCARD_E_UNSUPPORTED_FEATURE = 0x80100022;
		public const uint SCARD_E_DIR_NOT_FOUND = 0x80100023;
		public const uint SCARD_E_FILE_NOT_FOUND = 0x80100024;
		public const uint SCARD_E_NO_DIR = 0x80100025;
		public const uint SCARD_E_NO_FILE = 0x80100026;
		public const uint SCARD_E_NO_ACCESS = 0x80100027;
		public const uint SCARD_E_WRITE_TOO_MANY = 0x80100028;
		public const uint SCARD_E_BAD_SEEK = 0x80100029;
		public const uint SCARD_E_INVALID_CHV = 0x8010002A;
		public const uint SCARD_E_UNKNOWN_RES_MNG = 0x8010002B;
		public const uint SCARD_E_NO_SUCH_CERTIFICATE = 0x8010002C;
		public const uint SCARD_E_CERTIFICATE_UNAVAILABLE = 0x8010002D;
		public const uint SCARD_E_NO_READERS_AVAILABLE = 0x8010002E;
		public const uint SCARD_E_COMM_DATA_LOST = 0x8010002F;
		public const uint SCARD_E_NO_KEY_CONTAINER = 0x80100030;
		public const uint SCARD_E_SERVER_TOO_BUSY = 0x80100031;
		public const uint SCARD_W_UNSUPPORTED_CARD = 0x80100065;
		public const uint SCARD_W_UNRESPONSIVE_CARD = 0x80100066;
		public const uint SCARD_W_UNPOWERED_CARD = 0x80100067;
		public const uint SCARD_W_RESET_CARD = 0x80100068;
		public const uint SCARD_W_REMOVED_CARD = 0x80100069;
		public const uint SCARD_W_SECURITY_VIOLATION = 0x8010006A;
		public const uint SCARD_W_WRONG_CHV = 0x8010006B;
		public const uint SCARD_W_CHV_BLOCKED = 0x8010006C;
		public const uint SCARD_W_EOF = 0x8010006D;
		public const uint SCARD_W_CANCELLED_BY_USER = 0x8010006E;
		public const uint SCARD_W_CARD_NOT_AUTHENTICATED = 0x8010006F;
		
		/// <summary>
		/// Status words as the command methods build them from SW1 and SW2, plus one-byte codes;
		/// GetErrorString maps each to a resource string.
		/// </summary>
		public const int PCSC_SUCCESS = 0x9000; 								// successful
		public const int PCSC_ERROR_CARD_KEY_NOT_SUPPORTED = 0x82;              // card authentication key is not supported
		public const int PCSC_ERROR_READER_KEY_NOT_SUPPORTED = 0x83;            // reader authentication key is not supported
		public const int PCSC_ERROR_PLAIN_TRANSMISSION_NOT_SUPPORTED = 0x84;    // plain transmission is not supported
		public const int PCSC_ERROR_SECURED_TRANSMISSION_NOT_SUPPORTED = 0x85;  // secured transmission is not supported
		public const int PCSC_ERROR_VOLATILE_MEMORY_NOT_AVAILABLE = 0x86;       // volatile memory is not available
		public const int PCSC_ERROR_NON_VOLATILE_MEMORY_NOT_AVAILABLE = 0x87;   // non-volatile memory is not available
		public const int PCSC_ERROR_KEY_NUMBER_NOT_VALID = 0x88;                // the key number is not valid
		public const int PCSC_ERROR_KEY_LENGTH_NOT_CORRECT = 0x89;              // the key length is not correct

		public const int PCSC_ERROR_CORRUPT_DATA = 0x6281;                      // part of returned data may be corrupted
		public const int PCSC_ERROR_BUFFER_OVERRUN = 0x6282;                    // buffer overun

		public const int PCSC_ERROR_AUTHENTICATION = 0x6300;                    // no information given
		public const int PCSC_ERROR_STATUS_COMMAND_FAILED = 0x6581;             // command failed
		public const int PCSC_ERROR_SECURITY_NOT_MET = 0x6591;                  // change sector failed
		public const int PCSC_ERROR_INCORRECT_LENGTH = 0x6700;                  // incorrect instruction field length
        
		public const int PCSC_ERROR_INVALID_CLASS = 0x6800;                     // invalid class field
		public const int PCSC_ERROR_COMMAND_INCOMPLETE = 0x6981;                // command is not allowed
		public const int PCSC_ERROR_SECURITY_NOT_SATISIFIED = 0x6982;           // secure messaging is expected
		public const int PCSC_ERROR_AUTHENTICATION_CANNOT_BE_DONE = 0x6983;     // secure message has incorrect TI
		public const int PCSC_ERROR_KEY_NOT_USEABLE = 0x6984;                   // secure message has incorrect format

		public const int PCSC_ERROR_KEY_NOT_VALID = 0x6988;                     // invalid secure message data
		public const int PCSC_ERROR_COMMAND_NOT_ALLOWED = 0x6986;				// Keys not valid

		public const int PCSC_ERROR_FUNCTION_NOT_SUPPORTED = 0x6A81;            // not supported
		public const int PCSC_ERROR_ADDRESS_NOT_FOUND = 0x6A82;                 // address not found

		public const int PCSC_ERROR_WRONG_PARAMETER = 0x6B00;                   // wrong parameter

		public const int PCSC_ERROR_INVALID_INSTRUCTION = 0x6D00;               // invalid instruction

		public const int PCSC_ERROR_CLASS_NOT_SUPPORTED = 0x6E00;               // class not supported

		public const int PCSC_ERROR_UNKNOWN_COMMAND = 0x6F00;                   // no information given

		/// <summary>
		/// Returned by the command methods when Transmit succeeds but the response is too short to
		/// hold a status word.
		/// </summary>
		public const int PCSC_ERROR_UNKNOWN = 0x1002;                           // unknown error. reset card

		/// <summary>
		/// Attribute id that GetATR passes to SCardGetAttrib.
		/// </summary>
		public const int SCARD_ATTR_ATR_STRING = 0x90303;

		/// <summary>
		/// Called twice by ListReaders: first with a zero buffer pointer so only pcchReaders, the
		/// needed length, is filled, then with an allocated buffer.
		/// </summary>
		[DllImport("winscard.dll", SetLastError = true)]
		internal static extern uint SCardListReaders(uint hContext,
			[MarshalAs(UnmanagedType.LPTStr)] string mszGroups,
			IntPtr mszReaders,
			out uint pcchReaders
			);
		/// <summary>
		/// The handle comes back through phContext, a raw pointer. EstablishContext allocates that
		/// memory, reads the value and frees it.
		/// </summary>
		[DllImport("winscard.dll", SetLastError = true)]
		internal static extern uint SCardEstablishContext(uint dwScope,
			IntPtr pvReserved1,
			IntPtr pvReserved2,
			IntPtr phContext
			);
		[DllImport("winscard.dll", SetLastError = true)]
		internal static extern uint SCardReleaseContext(uint hContext);
		/// <summary>
		/// The card handle and active protocol come back through the two pointers, which Connect
		/// allocates, reads after success and frees.
		/// </summary>
		[DllImport("winscard.dll", CharSet = CharSet.Auto, SetLastError = true)]
		internal static extern uint SCardConnect(uint hContext,
			[MarshalAs(UnmanagedType.LPTStr)] string szReader,
			uint dwShareMode,
			uint dwPreferredProtocols,
			IntPtr phCard,
			IntPtr pdwActiveProtocol
			);
		[DllImport("winscard.dll", SetLastError = true)]
		internal static extern uint SCardDisconnect(uint hCard, uint dwDisposition);
		/// <summary>
		/// pioRecvPci is passed as IntPtr.Zero by Transmit. pcbRecvLength gives how many bytes of
		/// pbRecvBuffer were written, status word included.
		/// </summary>
		[DllImport("winscard.dll", SetLastError = true)]
		internal static extern uint SCardTransmit(uint hCard,
			[In] ref SCard_IO_Request pioSendPci,
			Byte[] pbSendBuffer,
			uint cbSendLength,
			IntPtr pioRecvPci,
			[Out] Byte[] pbRecvBuffer,
			out uint pcbRecvLength
			);
		[DllImport("winscard.dll", SetLastError = true)]
		internal static extern uint SCardBeginTransaction(uint hContext);
		[DllImport("winscard.dll", SetLastError = true)]
		internal static extern uint SCardEndTransaction(
			uint hContext,
			uint dwDisposition);
		/// <summary>
		/// Fills pbAttr with the attribute and reports its length in pcbAttrLen; GetATR gives it a
		/// 64-byte buffer.
		/// </summary>
		[DllImport("winscard.dll", SetLastError = true)]
		internal static extern uint SCardGetAttrib(
			uint hCard, 
			uint dwAttribId,
            [Out] Byte[] pbAttr,
             out uint pcbAttrLen);
		/// <summary>
		/// Zero means no open context; ReleaseContext tests this so it only releases once.
		/// </summary>
		private uint _context = 0;
		/// <summary>
		/// Zero means not connected; Disconnect tests this, and Connect sets it on success.
		/// </summary>
		private uint _card = 0;
		/// <summary>
		/// Starts as T0 until Connect stores the negotiated protocol; Transmit copies it into the
		/// send PCI.
		/// </summary>
		private uint _protocol = SCARD_PROTOCOL_T0;
		/// <summary>
		/// Overwritten by each native call. The command methods return it when Transmit fails, and
		/// Disconnect returns it unchanged when there is no card.
		/// </summary>
		private uint _lastError = 0;
		/// <summary>
		/// Source of all message text in GetErrorString, so it must be non-null before that method
		/// is called.
		/// </summary>
		private ResourceManager _resources = null;

        public PCSC(ResourceManager resources)
        {
			_resources = resources;
        }
		/// <summary>
		/// Returns the reader names, or null when the context fails, either listing call fails, or
		/// no reader is present. Opens and releases its own context, so it leaves no handle open
		/// for Connect. Trace: a multi-string "A\0B\0\0" with numChars 5 counts three NULs, giving
		/// 2 readers after the decrement, and longest is 2 because the count includes the NUL; the
		/// second loop then makes "A" and "B".
		/// </summary>
		public string[] ListReaders()
		{
			string[] readers = null;

			// Start up communications with the smart card service.
			_lastError = EstablishContext(SCARD_SCOPE_USER);
			if (_lastError != 0)
			{
				return null;
			}

			UInt32 numChars = 0;

			// Pass NULL in the 2nd and 3rd arguements to get
			// the number of characters required to hold
			// the list. The list is returned in the 3rd arguement.
			IntPtr charBuffer = IntPtr.Zero;
		// With a zero buffer pointer this call only reports the size of the list in numChars.
		_lastError = SCardListReaders(_context,
			null,
			charBuffer,
            out numChars);
			
			if (_lastError == 0)
			{
				// Call the SCardListReaders method to see which
				// readers are present.
				charBuffer = Marshal.AllocHGlobal((int)numChars);

				_lastError = SCardListReaders(_context, null, charBuffer, out numChars);
				if (_lastError == 0)
				{
					//Create a char array large enough to hold the list of readers.
					char[] buffer = new char[numChars];
					// Extract the reader names.
					int numReaders = 0;
					int longest = 0;
					int length = 0;
					// Count the number of readers present,
					// and find out how big the longest name is.
					for (int i = 0; i < numChars; i++)
					{
						// Copies the unmanaged list into managed chars while counting NULs. Each
						// name's length is counted with its terminator included.
						buffer[i] = (char)Marshal.ReadByte(charBuffer, i);
						length++;
						if (buffer[i] == '\0')	// <NUL> marks the end of a reader name.
						{
							numReaders++;
							if (length > longest) longest = length;
							length = 0;
						}
					}
                    numReaders--;   // Double NUL marks the end of the list, so we always count one extra.
					if (numReaders > 0)
					{
						// Create the appropriately sized 
						// array of strings and populate it with
						// the list of readers.
						readers = new string[numReaders];
						// The longest length includes the terminator, so each name and its NUL fit
						// in this array.
						char[] theReader = new char[longest];
						int j = 0;
						int k = 0;
						// Ends after numReaders names, so the final list-ending NUL is never
						// copied.
						for (int i = 0; j < numReaders; i++)
						{
							theReader[k] = buffer[i];
							if (theReader[k] == '\0')
							{
								// k is the index of the NUL, so the string takes exactly the
								// name's characters.
								readers[j] = new string(theReader, 0, k);
								j++;
								k = 0;
							}
							else
							{
								k++;
							}
						}
					}
				}
				// Frees the buffer only inside the branch where it was allocated; when the first
				// call fails no memory was taken.
				Marshal.FreeHGlobal(charBuffer);
			}

			// Releases the context on every path after it was established, whether or not listing
			// succeeded.
			ReleaseContext();
			return readers;
		}
		/// <summary>
		/// Opens a fresh context and connects to the named reader in shared mode. Returns 0 on
		/// success or the native result code, which GetErrorString can turn into text.
		/// </summary>
		public UInt32 Connect(string device)
		{
			_lastError = EstablishContext(SCARD_SCOPE_USER);
			if (_lastError != 0)
			{
				return _lastError;
			}
			// Unmanaged slots the size of a uint receive the card handle and active protocol from
			// SCardConnect.
			IntPtr cardPointer = Marshal.AllocHGlobal(Marshal.SizeOf(_card));
			IntPtr protocolPointer = Marshal.AllocHGlobal(Marshal.SizeOf(_protocol));

			_lastError = SCardConnect(_context,
				device,
				SCARD_SHARE_SHARED,
				SCARD_PROTOCOL_T0 | SCARD_PROTOCOL_T1,
				cardPointer,
				protocolPointer
				);
			if (_lastError == 0)
			{
				// Only a successful connect updates the handle and protocol; on failure the fields
				// keep their earlier values.
				_card = (UInt32)(Marshal.ReadInt32(cardPointer));
				_protocol = (UInt32)(Marshal.ReadInt32(protocolPointer));
			}
			else
			{
				if ((_lastError == SCARD_W_REMOVED_CARD))
				{
					// A removed-card result also raises a message box here, so this class depends
					// on Windows Forms.
					System.Windows.Forms.MessageBox.Show("Make sure card is in/on device");
				}
			}
			// Both slots are freed on success and failure alike; the values were copied into
			// fields first.
			Marshal.FreeHGlobal(cardPointer);
			Marshal.FreeHGlobal(protocolPointer);
			return _lastError;
		}
		/// <summary>
		/// Builds a short APDU of the header plus one length byte and any data, and sends it on the
		/// stored card handle. Without data, byte 4 is Le; with data, it is P3 when non-zero,
		/// otherwise the data length. Returns the whole 512-byte buffer with numBytes set to the
		/// count of valid bytes, or null with numBytes 0 when the native call fails.
		/// </summary>
		public byte[] Transmit(APDU_Command cmd, ref int numBytes)
		{
			UInt32 receiveSize = APDU_MAX_RESPONSE;
			byte[] sendBytes = null;
			byte[] receiveBuffer;
			receiveBuffer = new byte[APDU_MAX_RESPONSE];

			SCard_IO_Request pci = new SCard_IO_Request();

			pci.Protocol = _protocol;
			// Length is the struct's own size, 8 bytes for its two uint fields.
			pci.Length = (uint)Marshal.SizeOf(pci);
            
			if (cmd.Data == null)
			{
				// No data: five bytes, the header then Le. For GetUID this gives FF CA 00 00 00.
				sendBytes = new byte[APDU_HEADER_LENGTH + 1];
				sendBytes[4] = cmd.Le;
			}
			else
			{
				// Data follows the length byte. LoadKey with a 6-byte key and P3 0 gives FF 82 00
				// keyNum 06 and the key, 11 bytes in all.
				sendBytes = new byte[APDU_HEADER_LENGTH + 1 + cmd.Data.Length];
				for (int i = 0; i < cmd.Data.Length; i++)
				{
					sendBytes[APDU_HEADER_LENGTH + 1 + i] = cmd.Data[i];
				}

				if(cmd.P3 != 0)
				{
					sendBytes[4] = cmd.P3;
				}
				else
				{
					// The cast keeps only the low byte, so data longer than 255 bytes cannot be
					// described by this single length byte.
					sendBytes[4] = (byte)cmd.Data.Length;
				}
			}
			sendBytes[0] = cmd.Cla;
			sendBytes[1] = cmd.Ins;
			sendBytes[2] = cmd.P1;
			sendBytes[3] = cmd.P2;

			// receiveSize is overwritten by the call with the count actually received.
			_lastError = SCardTransmit(
				_card,
				ref pci,
				sendBytes,
				(UInt32)sendBytes.Length,
				IntPtr.Zero,
				receiveBuffer,
				out receiveSize
				);
			if (_lastError == 0)
			{
				numBytes = (int)receiveSize;
				return receiveBuffer;
			}
			else
			{
				numBytes = 0;
				return null;
			}
		}

		/// <summary>
		/// Ends the connection: eject when asked, otherwise unpower. Clears the card handle and
		/// releases the context only when a card was connected; otherwise it returns the earlier
		/// _lastError untouched.
		/// </summary>
		public UInt32 Disconnect(bool eject)
		{
			if (_card != 0)
			{
				if (eject)
				{
					_lastError = SCardDisconnect(_card, SCARD_CARD_EJECT);
				}
				else
				{
					_lastError = SCardDisconnect(_card, SCARD_CARD_UNPOWER);
				}
				_card = 0;
				ReleaseContext();
			}
			return _lastError;
		}
		/// <summary>
		/// Sends FF CA 00 00 00 and returns the status word, leaving the UID bytes at the start of
		/// retData. A 4-byte UID arrives as 6 bytes, and numBytes ends as 4. A failed Transmit
		/// returns _lastError, an empty response returns PCSC_ERROR_UNKNOWN.
		/// </summary>
		public UInt32 GetUID(ref byte[] retData, ref int numBytes)
		{
			numBytes = 0;
			APDU_Command cmd;                                                 
			cmd.Cla = 0xFF;
			cmd.Ins = 0xCA;
			cmd.P1 = 0;
			cmd.P2 = 0;
			cmd.P3 = 0;
			cmd.Le = 0;
			cmd.Data = null;

			retData = Transmit(cmd, ref numBytes);
			if (retData == null)
			{
				return _lastError;
			}
			if (numBytes == 0)
			{
				return PCSC_ERROR_UNKNOWN;
			}
			// The status word is the last two valid bytes, not the end of the 512-byte buffer.
			UInt32 sw = ((UInt32)retData[numBytes - 2]) << 8;
			sw += retData[numBytes - 1];
			numBytes = numBytes - 2;	// Strip the SW from the number
			return sw;
		}

		// This routine does not use the PCSC ver 1.0 style as does most of the card reader.
		public UInt32 GetATR(ref byte[] retData, ref UInt32 numBytes)
		{
			byte[] buffer;
			buffer = new byte[64];
			numBytes = 64;

			_lastError = SCardGetAttrib(_card, SCARD_ATTR_ATR_STRING, buffer, out numBytes);
			if (_lastError != 0)
				numBytes = 0;
			// Reuses the caller's array when it is large enough; otherwise makes one of exactly
			// numBytes.
			if (retData == null || retData.Length < numBytes)
				retData = new byte[numBytes];
			for (int i = 0; i < numBytes; i++)
				retData[i] = buffer[i];
			return (_lastError);
		}

		/// <summary>
		/// Sends FF 82 00 keyNum with the first keyLength bytes of key as data; key must hold at
		/// least that many bytes. P3 is 0, so Transmit writes keyLength as the length byte. Returns
		/// the status word; nothing is stripped, since no data is expected back.
		/// </summary>
		public UInt32 LoadKey(byte keyNum, byte[] key, int keyLength)
		{
			int nbytes = 0;
			byte[] retData = null;
			APDU_Command cmd;
			cmd.Data = new byte[keyLength];

			for (int i = 0; i < keyLength; i++)
			{
				cmd.Data[i] = key[i];
			}

			//APDU Send: Command Class [CLA]: 0xFF
			cmd.Cla = 0xFF;
			//APDU Send: Instruction Code [INS]: 0x82
			cmd.Ins = 0x82;
			//APDU Send: Instruction Parameter 1 [P1]: 0x00
			cmd.P1 = 0x00;
			//APDU Send: Instruction Parameter 2 [P2]: Key location 0x00-0x0F relative to the key setting
			cmd.P2 = keyNum;
			//APDU Send: Instruction Parameter 3 [P3]: 0x00 (6bytes) 0x2A (10bytes)
			cmd.P3 = 0x00;
			//APDU Send: Expected length of the response or the bytes that follow as a response to the command. [Le]: 
			cmd.Le = 0x00;

			retData = Transmit(cmd, ref nbytes);
			if (retData == null)
			{
				return _lastError;
			}
			// Needs at least two bytes so both status bytes can be read.
			if ((nbytes < 2) || (nbytes > retData.Length))
			{
				return PCSC_ERROR_UNKNOWN;
			}
			UInt32 sw = ((UInt32)(retData[nbytes - 2])) << 8;
			sw += retData[nbytes - 1];
			return sw;
		}

		/// <summary>
		/// Sends FF 88 00 loc, then keyType in the length position, then one 0x00 data byte. Since
		/// P3 is non-zero for key type 0x60 and loc 7 the APDU is FF 88 00 07 60 00; a keyType of 0
		/// would instead put the data length 1 there.
		/// </summary>
		public UInt32 AuthenticateMifareKey(byte keyType, byte loc)
		{
			int nBytes = 0;
			byte[] retData = null;
			APDU_Command cmd;
			cmd.Data = new byte[1];
			cmd.Data[0] = 0x00;

			//APDU Send: Class [CLA]: 0xFF
			cmd.Cla = 0xFF;   
			//APDU Send: Instruction code [INS]: 0x88
			cmd.Ins = 0x88;
			//APDU Send: P1: 0x00
			cmd.P1 = 0x00;
			//APDU Send: P2: Block number - Last Block of Sector N
			cmd.P2 = loc;
			//APDU Send: P3: Key to use for authentication (A=0x60, B=0x61)
			cmd.P3 = keyType;
			//APDU Send: Expected length of the response or the bytes that follow as a response to the command. [Le]:
			cmd.Le = 0x00;

			retData = Transmit(cmd, ref nBytes);
			if (retData == null)
			{
				return _lastError;
			}
			if (nBytes == 0)
			{
				return PCSC_ERROR_UNKNOWN;
			}
			UInt32 sw = ((UInt32)(retData[nBytes - 2])) << 8;
			sw += retData[nBytes - 1];
			return sw;

		}

        /// <summary>
        /// Sends FF B0 00 loc num, with num as Le and no data. For num 16 a full reply is 18 bytes;
        /// numBytes comes back as 16 and the status word is returned. retData points at Transmit's
        /// 512-byte buffer, not an array of numBytes length.
        /// </summary>
        public UInt32 ReadBinary(byte loc, byte num, ref byte[] retData, ref int numBytes)
        {
			numBytes = 0;

			APDU_Command cmd;
			//APDU Send: Command Class [CLA]: 0xFF
			cmd.Cla = 0xFF;
			//APDU Send: Instruction Code [INS]: 0xB0
			cmd.Ins = 0xB0;
			//APDU Send: Instruction Parameter 1 (offset 15 to 8) [P1]: 0x00
			cmd.P1 = 0x00;
			//APDU Send: Instruction Parameter 2 (offset 7 to 0) [P2]: Number of the block to read
			cmd.P2 = loc;
			//APDU Send: Instruction Parameter 3 [P3]: 0x00
			cmd.P3 = 0x00;
			//APDU Send: Expected length of the response or the bytes that follow as a response to the command. [Le]: full length of answer (e.g. 4, 8, or 16)
			cmd.Le = num;
			cmd.Data = null;

			retData = Transmit(cmd, ref numBytes);
			if (retData == null)
			{
				return _lastError;
			}
			if (numBytes == 0)
			{
				return PCSC_ERROR_UNKNOWN;
			}
			UInt32 sw = ((UInt32)retData[numBytes - 2]) << 8;
			sw += retData[numBytes - 1];
			numBytes = numBytes - 2;	// Strip the SW from the number
			return sw;
		}

        /// <summary>
        /// Copies num bytes from data, which must hold at least that many, and sends FF D6 00 loc
        /// num with them. P3 equals num, so the length byte matches the data; with num 0 both are
        /// 0. Returns the status word with numBytes reduced by the two status bytes.
        /// </summary>
        public UInt32 WriteBinary(byte loc, byte num, byte[] data, ref int numBytes)
        {
			byte[] retData = null;

			APDU_Command cmd;
			cmd.Data = new byte[num];
			for (int i = 0; i < num; i++)
			{
				cmd.Data[i] = data[i];
			}
			//APDU Send: Class [CLA]: 0xFF
			cmd.Cla = 0xFF;
			//APDU Send: Instruction Code [INS]: 0xD6
			cmd.Ins = 0xD6;
			//APDU Send: Instruction Parameter 1 (offset 15 to 8) [P1]: 0x00
			cmd.P1 = 0x00;
			//APDU Send: Instruction Parameter 2 (offset 7 to 0) [P2]: Starting block number
			cmd.P2 = loc;
			//APDU Send: Instruction Parameter 3 [P3]: Number of bytes to write (16 or multiples of)
			cmd.P3 = num;
			//APDU Send: Expected length of the response or the bytes that follow as a response to the command.[Le]: 0x00
			cmd.Le = 0x00;

			retData = Transmit(cmd, ref numBytes);
			if (retData == null)
			{
				return _lastError;
			}
			if (numBytes == 0)
			{
				return PCSC_ERROR_UNKNOWN;
			}
			UInt32 sw = ((UInt32)retData[numBytes - 2]) << 8;
			sw += retData[numBytes - 1];
			numBytes = numBytes - 2;	// Strip the SW from the number
			return sw;
		}

		/// <summary>
		/// The cast to UInt32 lets an int holding a native code match the uint cases: the int form
		/// of SCARD_W_REMOVED_CARD becomes 0x80100069 here. Status-word and one-byte codes match as
		/// their plain values. Codes with no case get the unknown-error text plus the value in hex.
		/// </summary>
		public string GetErrorString(int errNum)
		{
			string errStr = "";
			switch ((UInt32)errNum)
			{
				case PCSC_ERROR_CARD_KEY_NOT_SUPPORTED:
                    errStr = _resources.GetString("MelvaNorError.Text");
                    break;
                case PCSC_ERROR_READER_KEY_NOT_SUPPORTED:
                    errStr = _resources.GetString("ReaderKeyError.Text");
                    break;
                case PCSC_ERROR_PLAIN_TRANSMISSION_NOT_SUPPORTED:
                    errStr = _resources.GetString("PlainXmitError.Text");
                    break;
                case PCSC_ERROR_SECURED_TRANSMISSION_NOT_SUPPORTED:
                    errStr = _resources.GetString("SecuredXmitError.Text");
                    break;
                case PCSC_ERROR_VOLATILE_MEMORY_NOT_AVAILABLE:
                    errStr = _resources.GetString("VolatileMemError.Text");
                    break;
                case PCSC_ERROR_NON_VOLATILE_MEMORY_NOT_AVAILABLE:
                    errStr = _resources.GetString("NonVolatileMemError.Text");
                    break;
                case PCSC_ERROR_KEY_NUMBER_NOT_VALID:
                    errStr = _resources.GetString("KeyNumberError.Text");
                    break;
                case PCSC_ERROR_KEY_LENGTH_NOT_CORRECT:
                    errStr = _resources.GetString("KeyLengthError.Text");
                    break;
                case PCSC_ERROR_CORRUPT_DATA:
                    errStr = _resources.GetString("CorruptDataError.Text");
                    break;
                case PCSC_ERROR_BUFFER_OVERRUN:
                    errStr = _resources.GetString("BufferOverrunError.Text");
                    break;
                case PCSC_ERROR_AUTHENTICATION:
                    errStr = _resources.GetString("FailAuthenticationError.Text");
                    break;
                case PCSC_ERROR_STATUS_COMMAND_FAILED:
                    errStr = _resources.GetString("StatuCmdError.Text");
                    break;
                case PCSC_ERROR_SECURITY_NOT_MET:
                    errStr = _resources.GetString("SecurityError.Text");
                    break;
                case PCSC_ERROR_INCORRECT_LENGTH:
                    errStr = _resources.GetString("LengthError.Text");
                    break;
                case PCSC_ERROR_INVALID_CLASS:
                    errStr = _resources.GetString("ClassError.Text");
                    break;
                case PCSC_ERROR_COMMAND_INCOMPLETE:
                    errStr = _resources.GetString("CommandIncompleteError.Text");
                    break;
                case PCSC_ERROR_SECURITY_NOT_SATISIFIED:
                    errStr = _resources.GetString("InvalidSectorKeysError.Text");
                    break;
                case PCSC_ERROR_AUTHENTICATION_CANNOT_BE_DONE:
                    errStr = _resources.GetString("FailAuthenticationError.Text");
                    break;
                case PCSC_ERROR_KEY_NOT_USEABLE:
                    errStr = _resources.GetString("KeyUseError.Text");
                    break;
                case PCSC_ERROR_KEY_NOT_VALID:
                    errStr = _resources.GetString("KeyNValidError.Text");
                    break;
                case PCSC_ERROR_COMMAND_NOT_ALLOWED:
                    errStr = _resources.GetString("CommandError.Text");
                    break;
                case PCSC_ERROR_FUNCTION_NOT_SUPPORTED:
                    errStr = _resources.GetString("FunctionError.Text");
                    break;
                case PCSC_ERROR_ADDRESS_NOT_FOUND:
                    errStr = _resources.GetString("InvalidSecBlockError.Text");
                    break;
                case PCSC_ERROR_WRONG_PARAMETER:
                    errStr = _resources.GetString("InvalidParamError.Text");
                    break;
                case PCSC_ERROR_INVALID_INSTRUCTION:
                    errStr = _resources.GetString("InvalidInsError.Text");
                    break;
                case PCSC_ERROR_CLASS_NOT_SUPPORTED:
                    errStr = _resources.GetString("ClassError.Text");
                    break;
                case PCSC_ERROR_UNKNOWN_COMMAND:
                    errStr = _resources.GetString("InvalidCmd.Text");
                    break;
                case PCSC_ERROR_UNKNOWN:
                    // Hex formatting of an int prints its two's-complement bits, so a native code
                    // shows as 8010xxxx rather than a negative number.
                    errStr = _resources.GetString("UnknownError.Text") + "0x" + errNum.ToString("X");
                    break;
                // Every native code listed here shares one transmit-error text, with the code
                // appended in hex so cases can still be told apart.
                case SCARD_W_RESET_CARD:
                case SCARD_F_INTERNAL_ERROR:
                case SCARD_E_CANCELLED:
                case SCARD_E_INVALID_HANDLE:
                case SCARD_E_INVALID_PARAMETER:
                case SCARD_E_INVALID_TARGET:
                case SCARD_E_NO_MEMORY:
                case SCARD_F_WAITED_TOO_LONG:
                case SCARD_E_INSUFFICIENT_BUFFER:
                case SCARD_E_TIMEOUT:
                case SCARD_E_SHARING_VIOLATION:
                case SCARD_E_NO_SMARTCARD:
                case SCARD_E_UNKNOWN_CARD:
                case SCARD_E_CANT_DISPOSE:
                case SCARD_E_PROTO_MISMATCH:
                case SCARD_E_NOT_READY:
                case SCARD_E_INVALID_VALUE:
                case SCARD_E_SYSTEM_CANCELLED:
                case SCARD_F_COMM_ERROR:
                case SCARD_F_UNKNOWN_ERROR:
                case SCARD_E_INVALID_ATR:
                case SCARD_E_NOT_TRANSACTED:
                case SCARD_E_READER_UNAVAILABLE:
                case SCARD_P_SHUTDOWN:
                case SCARD_E_PCI_TOO_SMALL:
                case SCARD_E_READER_UNSUPPORTED:
                case SCARD_E_DUPLICATE_READER:
                case SCARD_E_CARD_UNSUPPORTED:
                case SCARD_E_NO_SERVICE:
                case SCARD_E_SERVICE_STOPPED:
                case SCARD_E_UNEXPECTED:
                case SCARD_E_ICC_INSTALLATION:
                case SCARD_E_ICC_CREATEORDER:
                case SCARD_E_UNSUPPORTED_FEATURE:
                case SCARD_E_DIR_NOT_FOUND:
                case SCARD_E_FILE_NOT_FOUND:
                case SCARD_E_NO_DIR:
                case SCARD_E_NO_FILE:
                case SCARD_E_NO_ACCESS:
                case SCARD_E_WRITE_TOO_MANY:
                case SCARD_E_BAD_SEEK:
                case SCARD_E_INVALID_CHV:
                case SCARD_E_UNKNOWN_RES_MNG:
                case SCARD_E_NO_SUCH_CERTIFICATE:
                case SCARD_E_CERTIFICATE_UNAVAILABLE:
                case SCARD_E_NO_READERS_AVAILABLE:
                case SCARD_E_COMM_DATA_LOST:
                case SCARD_E_NO_KEY_CONTAINER:
                case SCARD_E_SERVER_TOO_BUSY:
                case SCARD_W_UNSUPPORTED_CARD:
                case SCARD_W_UNRESPONSIVE_CARD:
                case SCARD_W_UNPOWERED_CARD:
                case SCARD_W_SECURITY_VIOLATION:
                case SCARD_W_WRONG_CHV:
                case SCARD_W_CHV_BLOCKED:
                case SCARD_W_EOF:
                case SCARD_W_CANCELLED_BY_USER:
                case SCARD_W_CARD_NOT_AUTHENTICATED:
					errStr = _resources.GetString("XmitError.Text") + "0x" + errNum.ToString("X");
					break;
                // The unknown-reader and removed-card codes are the only native codes given their
                // own messages.
                case SCARD_E_UNKNOWN_READER:
                    errStr = _resources.GetString("NoEncoderError.Text");
                    break;
                case SCARD_W_REMOVED_CARD:
                    errStr = _resources.GetString("NoCardError.Text");
                    break;
                default:
				    errStr = _resources.GetString("UnknownError.Text") + "0x" + errNum.ToString("X");

                    break;
            }
			return errStr;
		}
		/// <summary>
		/// Opens a context in the given scope and returns the native result. _context is updated
		/// only when the result is 0; the temporary unmanaged slot is freed on both paths.
		/// </summary>
		private UInt32 EstablishContext(int scope)
		{
			UInt32 hr = 0;
			IntPtr contextPointer = Marshal.AllocHGlobal(Marshal.SizeOf(_context));
			hr = SCardEstablishContext(
				(UInt32)scope,
				IntPtr.Zero,
				IntPtr.Zero,
				contextPointer
				);

			if (hr != 0)
			{
				Marshal.FreeHGlobal(contextPointer);
				return hr;
			}
			else
			{
				_context = (UInt32)(Marshal.ReadInt32(contextPointer));
				Marshal.FreeHGlobal(contextPointer);
				return hr;
			}
		}
		/// <summary>
		/// Releases the stored context if there is one and sets it to 0, so a second call does
		/// nothing and returns 0.
		/// </summary>
		private UInt32 ReleaseContext()
		{
			UInt32 hr = 0;
			if (_context != 0)
			{
				hr = SCardReleaseContext(_context);
				_context = 0;
			}
			return hr;
		}
		/// <summary>
		/// The handle stored by Connect, or 0 when not connected or after Disconnect.
		/// </summary>
		public UInt32 hCard
		{
			get
			{
				return _card;
			}
		}
		/// <summary>
		/// P3 and Le both feed the length byte Transmit writes at index 4; which one is used
		/// depends on whether Data is null, and the other is ignored.
		/// </summary>
		public struct APDU_Command
		{
			public byte Cla;
			public byte Ins;
			public byte P1;
			public byte P2;
			public byte P3;
			public byte[] Data;
			public byte Le;
		}
		public struct APDU_Response
		{
			public Byte[] Data;
			public byte SW1;
			public byte SW2;
		}
		/// <summary>
		/// Send-protocol header for SCardTransmit: the active protocol, then the struct's own
		/// length in bytes, both filled by Transmit.
		/// </summary>
		public struct SCard_IO_Request
		{
			public uint Protocol;
			public uint Length;
		}

	}
}
