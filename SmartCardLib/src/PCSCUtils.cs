/*
 * Wraps the Windows PC/SC smart card API (WinScard.dll) through P/Invoke and keeps the session in
 * instance fields: the resource manager context, the connected card handle, the negotiated
 * protocol, the reader names and a reader state array. InitializeCardReader must run first,
 * because it creates the context, lists the readers and builds the readers array that the presence
 * and status queries pass to SCardGetStatusChange. Those queries set activeReader, GetATRString
 * connects to that reader and fills Card and ActiveProtocol, and ExchangeData sends APDUs over
 * that connection. Every failed call goes through SetSCError, which leaves a readable message in
 * ErrString and the hex code in ErrCode.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using FIPSCardLib;



namespace SmartCardLib
{
	public class PCSCUtils
	{
		/// <summary>
		/// Mirrors the protocol control header that SCardTransmit expects; two 4-byte ints give the
		/// 8-byte size that ExchangeData puts in PciLength.
		/// </summary>
		public struct SCARD_IO_REQUEST
		{
			public int Protocol;		// Protocol identifier
			public int PciLength;		// Protocol Control Inf Length
		}

		/// <summary>
		/// Unicode layout so szReader marshals as a wide string, matching the Unicode
		/// SCardGetStatusChange import below; the array is passed in and out by that call.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
			public struct SCARD_READERSTATE 
		{
			[MarshalAs (UnmanagedType.LPTStr)] public string		szReader;		// reader name
			public IntPtr			pvUserData;		// not used wtih SCardGetStatusChange
			public uint				dwCurrentState;	// current state of reader at time of call
			public uint				dwEventState;	// state returned from SCardGetStatusChange call
			public uint 			cbAtr;			// number of bytes in the returned ATR
			/// <summary>
			/// Fixed inline buffer of 36 bytes, so the struct has the constant size the native
			/// array layout needs.
			/// </summary>
			[MarshalAs (UnmanagedType.ByValArray,SizeConst=36)] public byte[]	rgbAtr;			// ATR
		}

		/// <summary>
		/// Bit flags, so dwEventState is tested with a bitwise AND rather than compared for
		/// equality.
		/// </summary>
		public enum SCARD_STATE: uint
		{
			SCARD_STATE_UNAWARE		= 0x00,
			SCARD_STATE_IGNORE		= 0x01,
			SCARD_STATE_CHANGED		= 0x02,
			SCARD_STATE_UNKNOWN		= 0x04,
			SCARD_STATE_UNAVAILABLE	= 0x08,
			SCARD_STATE_EMPTY		= 0x10,
			SCARD_STATE_PRESENT		= 0x20,
			SCARD_STATE_ATRMATCH	= 0x40,
			SCARD_STATE_EXCLUSIVE	= 0x80,
			SCARD_STATE_INUSE		= 0x100,
			SCARD_STATE_MUTE		= 0x200,
			SCARD_STATE_UNPOWERED   = 0x0400
		}

		// SDK Functions
		[DllImport("WinScard.dll")]
		public static extern int SCardEstablishContext(
			int dwScope,
			int nNotUsed1,
			int nNotUsed2,
			ref IntPtr phContext);

		[DllImport("WinScard.dll")]
		public static extern int SCardReleaseContext(
			IntPtr phContext);

		/// <summary>
		/// The reader name is marshalled with default (ANSI) string handling, unlike the Unicode
		/// reader state struct.
		/// </summary>
		[DllImport("WinScard.dll")]
		 public static extern int SCardConnect(
			 IntPtr hContext,
			 String cReaderName,
			 uint dwShareMode,
			 uint dwPrefProtocol,
			 ref IntPtr phCard,
			 ref int ActiveProtocol);
		
		[DllImport("WinScard.dll")]
		public static extern int SCardReconnect(
			IntPtr hCard,
			uint dwShareMode,
			uint dwPrefProtocol,
			uint dwInitialization,
			ref int ActiveProtocol);
		
		[DllImport("WinScard.dll")]
		public static extern int SCardDisconnect(
			IntPtr hCard,
			int Disposition);

		[DllImport("WinScard.dll")]
		public static extern int SCardListReaderGroups(
			IntPtr hContext,
			ref string cGroups,
			ref int nStringSize);

		/// <summary>
		/// Takes raw byte buffers, so the reader list comes back as single-byte text that
		/// InitializeCardReader decodes as ASCII.
		/// </summary>
		[DllImport("WinScard.dll")]
		public static extern int SCardListReaders(
			IntPtr hContext,
			byte[] cGroups,
			byte[] cReaderLists,
			ref int nReaderCount);

		[DllImport("WinScard.dll")]
		public static extern int SCardFreeMemory(
			IntPtr hContext,
			String cResourceToFree);

		/// <summary>
		/// With nRecLen set to -1 (SCARD_AUTOALLOCATE), the library allocates the attribute buffer
		/// itself and returns its address in pbRecvAttr.
		/// </summary>
		[DllImport("WinScard.dll")]
		public static extern int SCardGetAttrib(
			IntPtr hContext,
			uint dwAttrId,
			out IntPtr pbRecvAttr,
			ref int nRecLen);

		/// <summary>
		/// The receive buffer is declared as ref byte so a caller can pass the first element of a
		/// managed array and the native code writes from there on.
		/// </summary>
		[DllImport("WinScard.dll")]
		public static extern int SCardTransmit(
			IntPtr hCard,
			ref SCARD_IO_REQUEST pioSendPci,
			byte[] pbSendBuffer,
			int cbSendLength,
			ref SCARD_IO_REQUEST pioRecvPci,
			ref byte pbRecvBuffer,
			ref int pcbRecvLength);
			
		[DllImport("WinScard.dll",CharSet = CharSet.Unicode)]
		public static extern int SCardGetStatusChange(
			IntPtr hContext,
			int dwTimeout,
			[In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)]
			SCARD_READERSTATE[] rgReaderStates,
			int cReaders);

		/// <summary>
		/// Resource manager handle from SCardEstablishContext; every list, status and connect call
		/// depends on it.
		/// </summary>
		public IntPtr Context;
		/// <summary>
		/// Card handle set by GetATRString's SCardConnect and used by ExchangeData and the
		/// finalizer.
		/// </summary>
		public IntPtr Card;
		/// <summary>
		/// Protocol negotiated by SCardConnect; ExchangeData copies it into both PCI headers.
		/// </summary>
		public int ActiveProtocol;
		/// <summary>
		/// ErrString and ErrCode hold the most recent failure and are overwritten on each error,
		/// never cleared on success.
		/// </summary>
		public string ErrString;
		public string ErrCode;

		/// <summary>
		/// Reader names in the order the driver listed them; index i matches readers[i].
		/// </summary>
		private ArrayList readerList;
		/// <summary>
		/// Index into readers chosen by InitializeCardReader (0) or by a successful presence check,
		/// and used by GetATRString.
		/// </summary>
		public int activeReader;
		public SCARD_READERSTATE[] readers;

		public PCSCUtils()
		{
		}

		// destructor
		~PCSCUtils()
		{
			// Runs at finalization: disconnects with disposition 0 (leave the card as is) and then
			// releases the context; failures are only recorded, not thrown.
			int lretVal = 0;
			int nDisposition = 0;
			
			lretVal = PCSCUtils.SCardDisconnect(Card, nDisposition);
			if(lretVal!=0) SetSCError(lretVal,"SCardDisconnect()");

			lretVal = PCSCUtils.SCardReleaseContext(Context);				
			if (lretVal!=0) SetSCError(lretVal,"SCardReleaseContext()");		
		}
		
		public int InitializeCardReader()
		{
			int lretVal=0;
			// Scope 2 is SCARD_SCOPE_SYSTEM.
			int scope = 2;
			int notUsed1 = 0;
			int notUsed2 = 0;

			Context = IntPtr.Zero;
			// Created before the context call, so after an early failure GetReaders returns an
			// empty list rather than null.
			readerList = new ArrayList();


			lretVal = PCSCUtils.SCardEstablishContext(scope,notUsed1,notUsed2,ref Context);
			if (lretVal != 0)
			{
				SetSCError(lretVal,"SCardEstablishContext()");
				return lretVal;
			}

			// First call with both pointers to NULL gets the count
			int nReaderCount = -1;
			lretVal = PCSCUtils.SCardListReaders(Context, null, null, ref nReaderCount);
			if (lretVal != 0)
			{
				SetSCError(lretVal, "SCardListReaders()");
				return lretVal;
			}

			// We can allocate the buffer here in .NET
			byte[] byteList = new byte[nReaderCount];

			// Second call gets the readers
			lretVal = PCSCUtils.SCardListReaders(Context, null, byteList, ref nReaderCount);
			if (lretVal != 0)
			{
				SetSCError(lretVal, "SCardListReaders()");
				return lretVal;
			}

			// Parse double-null terminated list
			System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
			// The buffer holds names separated by a zero byte and ends with a second zero byte.
			string cardList = ae.GetString(byteList);
			int pos = -1;
			
			// Each pass cuts one name off the front; nReaderCount tracks the characters left.
			// Example: "A\0BC\0\0" (6) yields "A", leaving 4 as "BC\0\0", then "BC", leaving "\0",
			// which ends the loop with two readers.
			while (cardList[0] != 0)
			{	
				pos = cardList.IndexOf((char)0);			
				string szString = cardList.Substring(0,pos);
				readerList.Add(szString);
				nReaderCount = nReaderCount - (szString.Length+1);
				cardList  = cardList.Substring(pos+1,nReaderCount);
			}

			// Populate Readers
			readers = new SCARD_READERSTATE[readerList.Count];
			// Each entry starts with current state 0 (unaware), so the first status query reports
			// the reader's state straight away.
			for(int i = 0; i < readerList.Count; i++)
            { 
				readers[i]=new SCARD_READERSTATE();
				readers[i].dwCurrentState = 0;
				readers[i].pvUserData = IntPtr.Zero;
				readers[i].szReader = readerList[i].ToString();
			}
			// Defaults to the first listed reader until a presence check finds a card elsewhere.
			activeReader = 0;

			return 0;
		}

		public ArrayList GetReaders()
		{
			return readerList;
		}

		/// <summary>
		/// The setter ignores its value; the count always comes from the parsed reader list.
		/// </summary>
		public int ReaderCount
		{
			get
			{
				return readerList.Count;
			}
			set
			{}
		}


		/// <summary>
		/// Blocks up to TimeOut milliseconds until any reader changes state, then leaves the new
		/// states in readers[i].dwEventState for the caller. Returns -1 when no readers were found
		/// and 0 on a change; a timeout comes back as the PC/SC timeout code.
		/// </summary>
		public int GetStatusChange(int TimeOut)
		{
			int lretVal=0;

			if (readerList.Count==0) return -1;

			if (readers==null)
			{
				ErrCode = "0x0";
				ErrString="No readers available";
			}

			// reset to unaware so the zero-timeout query reports the state at once
			for (int i=0; i<readers.Length; i++)
				readers[i].dwCurrentState = (uint)PCSCUtils.SCARD_STATE.SCARD_STATE_UNAWARE;
			
			// get the current state
			lretVal = PCSCUtils.SCardGetStatusChange(Context,0,readers,readers.Length);
			if (lretVal!=0)
			{
				SetSCError(lretVal,"SCardGetStatusChange - 1");
				return lretVal;
			}

			// make the current state the desired state
			for (int i=0; i<readers.Length; i++)
				readers[i].dwCurrentState = readers[i].dwEventState; 
			
				
			// wait for any change
			lretVal = PCSCUtils.SCardGetStatusChange(Context,TimeOut,readers,readers.Length);
			// The second call uses the states just read as the expected ones, so it returns only
			// when a reader differs from them or the timeout passes.
			if (lretVal!=0)
			{
				SetSCError(lretVal,"SCardGetStatusChange - 2");
				return lretVal;
			}

			return 0;
		}

		/// <summary>
		/// Returns 1 when reader num holds a card and makes it the active reader, 0 when it is
		/// empty, -1 for an index out of range, or else the PC/SC error code. Those codes are
		/// negative as int, so callers should test for 1, not for a positive value.
		/// </summary>
		public int IsCardPresent(int num)
		{
			int lretVal=0;

			if (num < 0 || num >= readers.Length ) 
			{ 
				ErrCode = "0x0";
				ErrString = "No such reader";
				return -1;
			}

			// reset to unaware so the zero-timeout query reports the state at once
			for (int i=0; i<readers.Length; i++)
				readers[i].dwCurrentState = (uint)PCSCUtils.SCARD_STATE.SCARD_STATE_UNAWARE;
			
			// get the current state
			lretVal = PCSCUtils.SCardGetStatusChange(Context,0,readers,readers.Length);
			if (lretVal!=0)
			{
				SetSCError(lretVal,"SCardGetStatusChange - 1");
				return lretVal;
			}

			// Only the PRESENT bit counts; other bits such as EXCLUSIVE or INUSE may be set at the
			// same time.
			if ((int)(readers[num].dwEventState & (uint)PCSCUtils.SCARD_STATE.SCARD_STATE_PRESENT) != 0) 
			{ 
				activeReader = num;
				return 1; 
			}
			else 
			{
				return 0; 
			}
		}

		/// <summary>
		/// Checks all readers in one query and picks the first one in list order with a card. For
		/// example, with reader 0 empty and reader 1 holding a card, activeReader becomes 1 and the
		/// result is 1.
		/// </summary>
		public int IsCardPresent()
		{
			int lretVal=0;

			// reset to unaware so the zero-timeout query reports the state at once
			for (int i=0; i<readers.Length; i++)
				readers[i].dwCurrentState = (uint)PCSCUtils.SCARD_STATE.SCARD_STATE_UNAWARE;
			
			// get the current state
			lretVal = PCSCUtils.SCardGetStatusChange(Context,0,readers,readers.Length);
			if (lretVal!=0)
			{
				SetSCError(lretVal,"SCardGetStatusChange - 1");
				return lretVal;
			}

			for (int i=0; i<readers.Length; i++)
			{
				if ((int)(readers[i].dwEventState & (uint)PCSCUtils.SCARD_STATE.SCARD_STATE_PRESENT) != 0) 
				{
					activeReader = i;
					return 1;
				}
			}

			return 0;
		}
		
		/// <summary>
		/// Connects to the active reader and returns its ATR as produced by HexEncoding.ToString,
		/// or null if connecting or reading the attribute fails. The connection stays open, and
		/// ExchangeData relies on the Card and ActiveProtocol it sets.
		/// </summary>
		public String GetATRString()
		{
			int lretVal = 0;
			// Share mode 2 is SCARD_SHARE_SHARED, and protocol 3 accepts either T=0 or T=1.
			uint ShareMode = 0x00000002;
			uint PrefProtocol = 0x00000003;
			Card = IntPtr.Zero;
			ActiveProtocol = 0;

			lretVal = PCSCUtils.SCardConnect(Context, readers[activeReader].szReader, ShareMode, PrefProtocol, ref Card, ref ActiveProtocol);
			if(lretVal!=0) 
			{
				SetSCError(lretVal,"SCardConnect()");
				return null;
			}
			
			// SCARD_ATTR_ATR_STRING, the attribute holding the card's answer-to-reset bytes.
			uint attrId = 0x00090303;
			IntPtr pbAtr = new IntPtr(0);
			int attrLen = -1;
			
			lretVal = PCSCUtils.SCardGetAttrib(Card, attrId, out pbAtr, ref attrLen);
			if (lretVal == 0)
			{
				byte[] myByteAttr = new byte[attrLen];
				// attrLen now holds the real byte count written by SCardGetAttrib, so exactly that
				// many bytes are copied from the library-owned buffer.
				Marshal.Copy(pbAtr, myByteAttr, 0, attrLen);
			
				String strAtr = HexEncoding.ToString(myByteAttr, attrLen);
				
				return strAtr;
			}
			else
			{
				SetSCError(lretVal,"SCardGetAttrib() - get ATR string");
				return null;
			}
		}

		/// <summary>
		/// Sends one command over the connection opened by GetATRString. On entry pcbRecvLength
		/// must give the capacity of pbRecvBuffer; on return it holds the number of bytes received.
		/// pbRecvBuffer needs at least one element because its first element is passed by
		/// reference. Returns 0 or the PC/SC error code.
		/// </summary>
		public int ExchangeData(byte[] pbSendBuffer, int cbSendLength, ref byte[] pbRecvBuffer, ref int pcbRecvLength)
        {
			SCARD_IO_REQUEST ioRequest;

            ioRequest.Protocol = ActiveProtocol;
			// 8 is the size of SCARD_IO_REQUEST: two 4-byte ints.
			ioRequest.PciLength = 8;
			
			SCARD_IO_REQUEST recvPci;

			recvPci.Protocol = ActiveProtocol;
			recvPci.PciLength = 8;

			int lretVal = 0;
            
			lretVal = PCSCUtils.SCardTransmit(
				Card,
				ref ioRequest,
				pbSendBuffer, 
				cbSendLength,
				ref recvPci,
				ref pbRecvBuffer[0],
				ref pcbRecvLength  );
            
			if(lretVal!=0)
			{
				SetSCError(lretVal,"ExchangeData");
			}
			return lretVal;
		}

        /// <summary>
        /// Turns a PC/SC result into text, stores it in ErrString as "userText: message", stores
        /// the hex code in ErrCode and returns the same text. Example: unchecked((int)0x8010000A)
        /// with "ExchangeData" gives "ExchangeData: Timeout".
        /// </summary>
        public string SetSCError(int errCode, string userText)
        {
			string errString = "";
			// Format X writes a negative int as its 8-digit two's-complement hex in uppercase, so
			// -2146435062 becomes "0x8010000A".
			string sErrCode = string.Format("0x{0:X}", errCode);
	
            // The lookup compares strings, so each label must use the same uppercase hex form as
            // sErrCode to match.
            switch (sErrCode)
            {
                case ("0x80100001"):
                    errString = "Internal Error";
                    break;
                case ("0x80100002"):
                    errString = "Cancelled";
                    break;
                case ("0x80100003"):
                    errString = "Invalid Handle";
                    break;
                case ("0x80100004"):
                    errString = "Invalid Parameter";
                    break;
                case ("0x80100005"):
                    errString = "Invalid Target";
                    break;
                case ("0x80100006"):
                    errString = "No Memory";
                    break;
                case ("0x80100007"):
                    errString = "Waited Too Long";
                    break;
                case ("0x80100008"):
                    errString = "Insufficient Buffer";
                    break;
                case ("0x80100009"):
                    errString = "Unknown Reader";
                    break;
                case ("0x8010000A"):
                    errString = "Timeout";
                    break;
                case ("0x8010000B"):
                    errString = "Sharing Violation";
                    break;
                case ("0x8010000C"):
                    errString = "No Smart Card";
                    break;
                case ("0x8010000D"):
                    errString = "Unknown Card";
                    break;
                case ("0x8010000E"):
                    errString = "Can't Dispose";
                    break;
                case ("0x8010000F"):
                    errString = "Proto Mismatch";
                    break;
                case ("0x80100010"):
                    errString = "Not Ready";
                    break;
                case ("0x80100011"):
                    errString = "Invalid Value";
                    break;
                case ("0x80100012"):
                    errString = "System Cancelled";
                    break;
                case ("0x80100013"):
                    errString = "Comm Error";
                    break;
                case ("0x80100014"):
                    errString = "Unknown Error";
                    break;
                case ("0x80100015"):
                    errString = "Invalid ATR";
                    break;
                case ("0x80100016"):
                    errString = "Not Transacted";
                    break;
                case ("0x80100017"):
                    errString = "Reader Unavailable";
                    break;
                case ("0x80100018"):
                    errString = "Shutdown";
                    break;
                case ("0x80100019"):
                    errString = "PCI Too Small";
                    break;
                case ("0x8010001A"):
                    errString = "Reader Unsupported";
                    break;
                case ("0x8010001B"):
                    errString = "Duplicate Reader";
                    break;
                case ("0x8010001C"):
                    errString = "Card Unsupported";
                    break;
                case ("0x8010001D"):
                    errString = "No Service";
                    break;
                case ("0x8010001E"):
                    errString = "Service Stopped";
                    break;
                case ("0x8010001F"):
                    errString = "An unexpected card error has occurred";
                    break;
                case ("0x80100020"):
                    errString = "No Primary Provider can be found for the smart card";
                    break;
                case ("0x80100021"):
                    errString = "The requested order of object creation is not supported";
                    break;
                case ("0x80100022"):
                    errString = "This smart card does not support the requested feature";
                    break;
                case ("0x80100023"):
                    errString = "The identified directory does not exist in the smart card";
                    break;
                case ("0x80100024"):
                    errString = "The identified file does not exist in the smart card";
                    break;
                case ("0x80100025"):
                    errString = "The supplied path does not represent a smart card directory";
                    break;
                case ("0x80100026"):
                    errString = "The supplied path does not represent a smart card file";
                    break;
                case ("0x80100027"):
                    errString = "Access is denied to this file";
                    break;
                case ("0x80100028"):
                    errString = "The smartcard does not have enough memory to store the information";
                    break;
                case ("0x80100029"):
                    errString = "There was an error trying to set the smart card file object pointer";
                    break;
                case ("0x8010002A"):
                    errString = "The supplied PIN is incorrect";
                    break;
                case ("0x8010002B"):
                    errString = "An unrecognized error code was returned from a layered component";
                    break;
                case ("0x8010002C"):
                    errString = "The requested certificate does not exist";
                    break;
                case ("0x8010002D"):
                    errString = "The requested certificate could not be obtained";
                    break;
                case ("0x8010002E"):
                    errString = "Cannot find a smart card reader";
                    break;
                case ("0x8010002F"):
                    errString = "A communications error with the smart card has been detected, Retry the operation";
                    break;
                case ("0x80100030"):
                    errString = "The requested key container does not exist on the smart card";
                    break;
                case ("0x80100031"):
                    errString = "The Smart card resource manager is too busy to complete this operation";
                    break;
                case ("0x80100065"):
                    errString = "Unsupported Card";
                    break;
                case ("0x80100066"):
                    errString = "Unresponsive Card";
                    break;
                case ("0x80100067"):
                    errString = "Unpowered Card";
                    break;
                case ("0x80100068"):
                    errString = "Reset Card";
                    break;
                case ("0x80100069"):
                    errString = "Removed Card";
                    break;
                case ("0x8010006A"):
                    errString = "Access was denied because of a security violation";
                    break;
                case ("0x8010006B"):
                    errString = "The card cannot be accessed because the wrong PIN was presented";
                    break;
                case ("0x8010006C"):
                    errString = "The card cannot be accessed because the maximum number of PIN entry attempts has been reached";
                    break;
                case ("0x8010006D"):
                    errString = "The end of the smart card file has been reached";
                    break;
                case ("0x8010006E"):
                    errString = "The action was cancelled by the user";
                    break;
                case ("0x8010006F"):
                    errString = "No PIN was presented to the smart card";
                    break;
                // Any unlisted code still gets its hex value in the message, so no failure is left
                // without text.
                default:
                    errString = "Unknown PC/SC Error Code " + string.Format("0x{0:X}", errCode);
                    break;
            }

            ErrString = userText + ": " + errString;
            ErrCode = sErrCode;
			return userText + ": " + errString;
		}
	}
}
