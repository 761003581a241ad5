/*
 * Wraps the PC/SC winscard API for one context and one card connection at a time.
 * InitializeCardReader must run first: it establishes the context, lists reader names and builds
 * the SCARD_READERSTATE array that GetStatusChange and both IsCardPresent overloads poll.
 * IsCardPresent(int) picks the active reader, GetATRString connects to it and records the card
 * handle and negotiated protocol, and ExchangeData then sends APDUs over that handle. PC/SC
 * failures go through SetSCError, which stores a readable message and the hex code in ErrString
 * and ErrCode, while ReleaseReader and the finalizer disconnect the card and release the context.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Text;

namespace FIPSCardLib
{
	/// <summary>
	/// Contains calls to the PC/SC winscard.dll. This is a library that allows
	/// the client application to use smartcards.  Smartcards are accessed via a 
	/// card reader. The methods here should be used to establish and release context, 
	/// enumerate readers, connect to a card, and all must be used before performing 
	/// APDU transactions.  For a good overview of calling PcSc functions see: 
	/// http://msdn2.microsoft.com/en-us/library/aa374726(VS.85).aspx.
	/// </summary>
	public class PCSCUtils
	{
		/// <summary>
		/// Send-side protocol header passed by reference to SCardTransmit; ExchangeData fills
		/// Protocol from ActiveProtocol and sets PciLength to 8, the byte size of these two uint
		/// fields.
		/// </summary>
		public struct SCARD_IO_REQUEST
		{
			/// <summary>
			/// protocol identifier.
			/// </summary>
			public uint Protocol;
			/// <summary>
			/// protocol control information header length.
			/// </summary>
			public uint PciLength;
		}

		/// <summary>
		/// Protocol bit flags offered to SCardConnect and reported back as the active protocol.
		/// </summary>
		public enum PROTOCOL:int
		{
			Undefined=0,
			T0=0x0001,
			T1=0x0002,
			Raw=0x00010000,
			/// <summary>
			/// 0x80000000 is above int.MaxValue, so the cast needs unchecked to wrap it to a
			/// negative int.
			/// </summary>
			Default=unchecked((int)0x80000000),
			/// <summary>
			/// Undefined is 0, so this is 1|2 = 3, letting either T0 or T1 be negotiated.
			/// </summary>
			T0orT1=Undefined|T0|T1,
		}

		/// <summary>
		/// Bit flags for dwCurrentState and dwEventState in SCARD_READERSTATE; the presence checks
		/// below test only the PRESENT bit of dwEventState.
		/// </summary>
		public enum SCARD_STATE:uint
		{
			SCARD_STATE_UNAWARE		= 0x00000000,
			SCARD_STATE_IGNORE		= 0x00000001,
			SCARD_STATE_CHANGED		= 0x00000002,
			SCARD_STATE_UNKNOWN		= 0x00000004,
			SCARD_STATE_UNAVAILABLE	= 0x00000008,
			SCARD_STATE_EMPTY		= 0x00000010,
			SCARD_STATE_PRESENT		= 0x00000020,
			SCARD_STATE_ATRMATCH	= 0x00000040,
			SCARD_STATE_EXCLUSIVE	= 0x00000080,
			SCARD_STATE_INUSE		= 0x00000100,
			SCARD_STATE_MUTE		= 0x00000200,
			SCARD_STATE_UNPOWERED	= 0x00000400
		}

		/// <summary>
		/// Share mode for SCardConnect; GetATRString connects with Shared.
		/// </summary>
		public enum SHARE:int
		{
			Exclusive=0x00000001,
			Shared=0x00000002,
			Direct=0x00000003,
		}

		/// <summary>
		/// phContext must point to caller-allocated memory of pointer size, and the handle is read
		/// from it after the call, as InitializeCardReader does.
		/// </summary>
		[DllImport("WinScard.dll")]public static extern int SCardEstablishContext(
			uint dwScope,          // Scope of the resource manager context (e.g SCARD_SCOPE_SYSTEM).
			IntPtr nNotUsed1,      // Not used
			IntPtr nNotUsed2,      // Not used
			IntPtr phContext       // Variable that receives the context. (hContext)
			);

		[DllImport ("WinScard.dll")]public static extern int SCardReleaseContext (
			IntPtr phContext                // Handle of the resource manager context to release.  (hContext)
			);

		/// <summary>
		/// Both out parameters are raw pointers to unmanaged slots that the caller allocates, reads
		/// with Marshal and frees afterwards, as GetATRString does.
		/// </summary>
		[DllImport("WinScard.dll")] internal static extern
			int SCardConnect (
			IntPtr hContext,                //IN resource manager context
			string szReader,                //IN reader name
			uint dwShareMode,               //IN sharing options PcscUtils.SHARE
			uint dwPreferredProtocols,      //IN Possible protocols PcscUtils.PROTOCOL
			IntPtr phCard,                  //OUT New context for transaction
			IntPtr pdwActiveProtocol        //OUT Protocol talking to reader is returned here
			);

		[DllImport("WinScard.dll")]public static extern int SCardReconnect (
			IntPtr hCard,                  // hCard obtained in a call to SCardConnect.
			uint dwShareMode,              // Level of sharing accepted by the caller.
			uint dwPrefProtocol,           // Preferred protocols.
			uint dwInitialization,         // Initialization action to be taken.
			ref IntPtr ActiveProtocol      // Variable that receives the established protocol.
			);


		[DllImport("WinScard.dll")]public static extern int SCardDisconnect (
			IntPtr hCard,              //hcard
			int Disposition
			);

		[DllImport("WinScard.dll")] public static extern int SCardListReaderGroups(
			int hContext, 
			ref string cGroups, 
			ref int nStringSize
			);

		/// <summary>
		/// With a null reader buffer the call only reports the needed size in nReaderCount; the
		/// second call fills the buffer with NUL-separated names ending in an extra NUL.
		/// </summary>
		[DllImport("WinScard.dll")] public static extern int SCardListReaders (
			IntPtr hContext, 
			byte[] cGroups, 
			byte[] cReaderLists, 
			ref uint nReaderCount
			);

		[DllImport("WinScard.dll")] public static extern int SCardFreeMemory (
			IntPtr hContext, 
			string cResourceToFree
			);

		/// <summary>
		/// Called first with a null buffer to learn the attribute length, then again with a buffer
		/// of that size; see GetAttribute.
		/// </summary>
		[DllImport("winscard.dll", SetLastError = true)] internal static extern
			int SCardGetAttrib(
			IntPtr hCard, 
			uint dwAttribId, 
			[Out] byte [] pbAttr, 
			out uint pcbAttrLen
			);

		/// <summary>
		/// Exchange an APDUs with a pcsc smartcard 
		/// </summary>
		/// <param name="hCard">Valid card handle - set after connecting to a PC/SC device</param>
		/// <param name="pioSendPci">protocol information - see pcsc spec will remain 0 for here</param>
		/// <param name="pbSendBuffer">buffer sent to the card</param>
		/// <param name="cbSendLength">length of buffer sent to the card</param>
		/// <param name="pioRecvPci">protocol information - see pcsc spec will remain 0 for here</param>
		/// <param name="pbRecvBuffer">buffer received from the card</param>
		/// <param name="pcbRecvLength">length of buffer received from the card</param>
		[DllImport("winscard.dll", SetLastError = true)] internal static extern
			int SCardTransmit (
			IntPtr hCard, 
			[In]ref SCARD_IO_REQUEST pioSendPci, 
			byte[] pbSendBuffer, 
			uint cbSendLength, 
			IntPtr pioRecvPci, 
			[Out]byte[] pbRecvBuffer, 
			out uint pcbRecvLength
			);


		/// <summary>
		/// Sequential layout with Unicode strings, matching the Unicode SCardGetStatusChange
		/// import; rgbAtr is marshaled as a fixed 36-byte inline array.
		/// </summary>
		[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct SCARD_READERSTATE 
		{
			[MarshalAs(UnmanagedType.LPTStr)] public string szReader;
			public IntPtr pvUserData;
			public uint dwCurrentState;
			public uint dwEventState;
			public uint cbAtr;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=36)]
				public byte[] rgbAtr;
		}

		/// <summary>
		/// rgReaderStates is marshaled both in and out, so the dwEventState and ATR values written
		/// by the call land back in the managed readers array; cReaders gives its length.
		/// </summary>
		[DllImport("WinScard.dll", CharSet = CharSet.Unicode)]public static extern int 
			SCardGetStatusChange(
			IntPtr hContext, 
			int dwTimeout, 
			[In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)]SCARD_READERSTATE[] rgReaderStates, 
			int cReaders
			);

		/// <summary>
		/// Context handle set by InitializeCardReader and passed to every later PC/SC call.
		/// </summary>
		public IntPtr Context;
		/// <summary>
		/// Card handle from SCardConnect in GetATRString; GetAttribute and ExchangeData both use
		/// it.
		/// </summary>
		public IntPtr Card;
		/// <summary>
		/// Starts as T0orT1 and is replaced by the protocol the card actually negotiated when
		/// GetATRString connects.
		/// </summary>
		public uint ActiveProtocol;
		/// <summary>
		/// Reader names in the order PC/SC listed them; indexes match the readers array and
		/// activeReader.
		/// </summary>
		private ArrayList readerList;
		/// <summary>
		/// Index of the reader GetATRString connects to; set to 0 by InitializeCardReader and
		/// changed only by IsCardPresent(int) when it finds a card.
		/// </summary>
		private int activeReader;
		/// <summary>
		/// Per-reader state blocks reused across SCardGetStatusChange calls.
		/// </summary>
		private SCARD_READERSTATE [] readers;
		/// <summary>
		/// Last error text and hex code, written by SetSCError or by the range checks below.
		/// </summary>
		public string ErrString;
		public string ErrCode;

		public PCSCUtils(){ActiveProtocol=(uint)PROTOCOL.T0orT1; }
		/// <summary>
		/// Same disconnect-then-release sequence as ReleaseReader, run at finalization; errors are
		/// recorded, not thrown.
		/// </summary>
		~PCSCUtils()
		{
			int d=0;
			int r=0;
			r= SCardDisconnect(Card,d);
			if(r!=0){SetSCError(r, "SCardDisconnect()");}
			r=SCardReleaseContext(Context); 
			if(r!=0){SetSCError(r, "SCardReleaseContext()");}
		}
		/// <summary>
		/// Returns 0 on success or the failing PC/SC code, which is also left in ErrCode and
		/// ErrString. readerList is reset before any call, so after a failure it is empty rather
		/// than stale.
		/// </summary>
		public int InitializeCardReader()
		{
			readerList =new ArrayList();
			// Unmanaged pointer-sized slot that receives the context handle.
			IntPtr pContext = Marshal.AllocHGlobal(Marshal.SizeOf(Context));
			int ret=SCardEstablishContext(2u,IntPtr.Zero,IntPtr.Zero,pContext);
			if(ret!=0){SetSCError(ret,"SCardEstablishContext()"); return ret;}
			Context = Marshal.ReadIntPtr(pContext);
			uint length=0;
			// First call only sizes the buffer; the second fills it.
			ret=SCardListReaders(Context,null,null,ref length);
			if (ret!=0){SetSCError(ret, "SCardListReaders()"); return ret;}
			byte[] readersBuf = new byte[length];
			ret=SCardListReaders(Context,null,readersBuf,ref length);
			if (ret!=0){SetSCError(ret,"SCardListReaders()"); return ret;}
			// ASCII decoding yields one char per byte, so length still counts characters in the
			// loop below.
			string readerString=new ASCIIEncoding().GetString(readersBuf);
			int index= -1;
			char lastChar = (char)0;
			// Splits the multi-string at each NUL and stops when the remainder starts with the
			// terminating NUL. Example: A, NUL, B, NUL, NUL with length 5 gives reader A, length 3
			// and remainder B, NUL, NUL; then reader B, length 1 and remainder NUL, which ends the
			// loop.
			while (readerString[0] != lastChar)
			{
				index=readerString.IndexOf(lastChar);
				string reader=readerString.Substring(0, index);
				readerList.Add(reader);
				// Removes the name and its NUL from the remaining count so the next Substring
				// stays inside the string.
				length -= (uint)(reader.Length + 1);
				readerString = readerString.Substring(index + 1, (int)length);
			}
			readers=new SCARD_READERSTATE [readerList.Count];
			for (int i=0;i<readerList.Count;i++)
			{
				// UNAWARE makes the first status query report the current state immediately.
				readers[i].dwCurrentState=(uint)SCARD_STATE.SCARD_STATE_UNAWARE;
				readers[i].pvUserData=IntPtr.Zero;
				readers[i].szReader=readerList[i].ToString();
			}
			activeReader=0;
			return 0;
		}

		public ArrayList GetReaders(){return readerList;}
		
		
		/// <summary>
		/// The setter ignores any value; the count always comes from readerList.
		/// </summary>
		public int ReaderCount{get{return readerList.Count;} set{}}
		
		/// <summary>
		/// Errors from either step are recorded in ErrString and ErrCode and do not stop the second
		/// step.
		/// </summary>
		public void ReleaseReader()
		{
			int d=0;
			int r=0;
			r= SCardDisconnect(Card,d);
			if(r!=0){SetSCError(r,"SCardDisconnect()");}
			r=SCardReleaseContext(Context);
			if(r!=0){SetSCError(r,"SCardReleaseContext()");}
		}
		
		/// <summary>
		/// Blocks for up to TimeOut milliseconds until any reader's state differs from the one just
		/// observed; returns 0 on a change, -1 when no readers were listed, or the PC/SC code, such
		/// as the timeout code, otherwise.
		/// </summary>
		public int GetStatusChange(int TimeOut)
		{
			if (readerList.Count == 0) {return -1;}
			if (readers == null) {ErrCode="0x0"; ErrString="No readers available";}
			// The first call, with a zero timeout, only refreshes dwEventState to the present
			// state; reset to unaware, it reports that state at once.
			for (int i = 0; i < readers.Length; i ++) {readers[i].dwCurrentState=(uint)SCARD_STATE.SCARD_STATE_UNAWARE;}
			int ret=SCardGetStatusChange(Context, 0, readers, readers.Length);
			if (ret!=0) {SetSCError(ret,"SCardGetStatusChange - 1"); return ret;}

			for (int i = 0; i < readers.Length; i ++)
			{
				// Using the observed state as the baseline makes the second call wait for a real
				// change instead of returning at once.
				readers[i].dwCurrentState=readers[i].dwEventState;
			}
			ret = SCardGetStatusChange(Context, TimeOut, readers, readers.Length);
			if (ret != 0) {SetSCError(ret, "SCardGetStatusChange - 2"); return ret;}
			return 0;
		}
		
		/// <summary>
		/// Returns 1 and makes num the active reader when a card is present, 0 when not, -1 for an
		/// index past the end, or the PC/SC error code; those codes are negative as ints because
		/// their top bit is set.
		/// </summary>
		public int IsCardPresent(int num)
		{
			if (num>=readers.Length) {ErrCode="0x0"; ErrString="No such reader"; return -1;}
			// Resetting to UNAWARE with a zero timeout gives an immediate snapshot instead of
			// waiting for a change.
			for (int i = 0; i < readers.Length; i ++) {readers[i].dwCurrentState=(uint)SCARD_STATE.SCARD_STATE_UNAWARE;}
			int ret = SCardGetStatusChange(Context, 0, readers, readers.Length);
			if (ret!=0) {SetSCError(ret, "SCardGetStatusChange - 1"); return ret;}
			if ((readers[num].dwEventState & (uint)SCARD_STATE.SCARD_STATE_PRESENT)>0)
			{activeReader=num; return 1;}
			return 0;
		}
		
		/// <summary>
		/// Takes the same snapshot as the indexed overload but tests the active reader and never
		/// changes it.
		/// </summary>
		public int IsCardPresent()
		{
			for (int i = 0; i < readers.Length; i ++) {readers[i].dwCurrentState=(uint)SCARD_STATE.SCARD_STATE_UNAWARE;}
			int ret = SCardGetStatusChange(Context, 0, readers, readers.Length);
			if (ret!=0) {SetSCError(ret, "SCardGetStatusChange - 1"); return ret;}
			for (int i=0; i<readers.Length;i++)
			{if ((readers[activeReader].dwEventState & (uint)SCARD_STATE.SCARD_STATE_PRESENT)>0){return 1;}}
			return 0;
		}
		
		/// <summary>
		/// Connects in shared mode to the active reader, offering T0 or T1, then reads the
		/// attribute below through GetAttribute. Returns null if the connect fails; GetAttribute
		/// failures are thrown.
		/// </summary>
		public byte[] GetATRString()
		{
			int r=0;
			IntPtr pCard =Marshal.AllocHGlobal(Marshal.SizeOf(Card));
			IntPtr pProtocol =Marshal.AllocHGlobal(Marshal.SizeOf(ActiveProtocol));
			string reader=readerList[activeReader].ToString();
			r= SCardConnect(Context, reader,(uint)SHARE.Shared, (uint)PROTOCOL.T0orT1,pCard, pProtocol);
			// Both unmanaged slots are freed on this failure path as well as on success.
			if(r!=0){SetSCError(r,"SCardConnect()");Marshal.FreeHGlobal(pCard);Marshal.FreeHGlobal(pProtocol); return null;}
			Card=Marshal.ReadIntPtr(pCard);
			// The negotiated protocol replaces the default, and ExchangeData puts it in the send
			// header.
			ActiveProtocol=(uint)Marshal.ReadInt32(pProtocol);
			Marshal.FreeHGlobal(pCard);Marshal.FreeHGlobal(pProtocol);
			uint attrib=0x00090303;
			return GetAttribute(attrib);
		}
		
		/// <summary>
		/// Throws on any PC/SC error instead of using SetSCError, and returns null when the first
		/// call reports length 0.
		/// </summary>
		public byte [] GetAttribute(uint AttribId)
		{
			byte [] buffer=null;
			uint length;
			// With a null buffer this call only reports the attribute length.
			int ret = SCardGetAttrib (Card, AttribId, buffer, out length);
			if (ret==0)
			{
				if (length!=0)
				{
					buffer=new byte[length];
					ret = SCardGetAttrib (Card, AttribId, buffer, out length);
					if (ret!=0){throw new Exception("SCardGetAttr error: " + ret);}
				}
			}
			else	{throw new Exception("SCardGetAttr error: " + ret);}
			return buffer;
		}
		
		/// <summary>
		/// pcbRecvLength is the receive capacity going in and the number of bytes received coming
		/// out; pbRecvBuffer must hold at least that many bytes. Card and ActiveProtocol must
		/// already be set by GetATRString.
		/// </summary>
		public int ExchangeData(byte[] pbSendBuffer, int cbSendLength, ref byte[] pbRecvBuffer, ref int pcbRecvLength)
		{
			SCARD_IO_REQUEST recv_pci = new SCARD_IO_REQUEST();
			recv_pci.Protocol=ActiveProtocol; recv_pci.PciLength=8;
			int ret = 0;
			byte[] recvBuffer = new byte[pcbRecvLength];
			uint recvByteCount = (uint) pcbRecvLength;
			// The receive header is passed as IntPtr.Zero, so no receive protocol information
			// comes back.
			ret = SCardTransmit(Card, ref recv_pci, pbSendBuffer, (uint)cbSendLength, 
				IntPtr.Zero, recvBuffer, out recvByteCount);
			// The error is recorded, but the received byte count is still copied and the code
			// returned to the caller.
			if (ret != 0) {SetSCError(ret, "ExchangeData"); }
			for (uint i=0; i<(long)recvByteCount; i++)
			{pbRecvBuffer[i] = recvBuffer[i];}
			pcbRecvLength = (int)recvByteCount;
			return ret;
		}

		/// <summary>
		/// Formats the code as uppercase hex, and a negative int prints as its 8 hex digits, so
		/// -2146435062 becomes 0x8010000A and matches the Timeout case. Example: that code with
		/// text "SCardGetStatusChange - 2" sets ErrString to "SCardGetStatusChange - 2: Timeout",
		/// sets ErrCode to "0x8010000A" and returns the same message.
		/// </summary>
		public string SetSCError(int errCode, string userText)
		{
			string out_text = "";
			string errorValue = string.Format("0x{0:X}", errCode);
			switch (errorValue)
			{
				case "0x80100001":  out_text = "Internal Error"; break;
				case "0x80100002":	out_text = "Cancelled";	break;
				case "0x80100003":	out_text = "Invalid Handle"; break;
				case "0x80100004":	out_text = "Invalid Parameter"; break;
				case "0x80100005":	out_text = "Invalid Target"; break;
				case "0x80100006":	out_text = "No Memory";	break;
				case "0x80100007":	out_text = "Waited Too Long"; break;
				case "0x80100008":	out_text = "Insufficient Buffer"; break;
				case "0x80100009":	out_text = "Unknown Reader"; break;
				case "0x8010000A":	out_text = "Timeout"; break;
				case "0x8010000B":	out_text = "Sharing Violation"; break;
				case "0x8010000C":	out_text = "No Smart Card"; break;
				case "0x8010000D":	out_text = "Unknown Card"; break;
				case "0x8010000E":	out_text = "Can't Dispose";	break;
				case "0x8010000F":	out_text = "Proto Mismatch"; break;
				case "0x80100010":	out_text = "Not Ready"; break;
				case "0x80100011":	out_text = "Invalid Value"; break;
				case "0x80100012":	out_text = "System Cancelled"; break;
				case "0x80100013":	out_text = "Comm Error"; break;
				case "0x80100014":	out_text = "Unknown Error"; break;
				case "0x80100015":	out_text = "Invalid ATR"; break;
				case "0x80100016":	out_text = "Not Transacted";	break;
				case "0x80100017":	out_text = "Reader Unavailable"; break;
				case "0x80100018":	out_text = "Shutdown";	break;
				case "0x80100019":	out_text = "PCI Too Small";	break;
				case "0x8010001A":	out_text = "Reader Unsupported"; break;
				case "0x8010001B":	out_text = "Duplicate Reader"; break;
				case "0x8010001C":	out_text = "Card Unsupported"; break;
				case "0x8010001D":	out_text = "No Service"; break;
				case "0x8010001E":	out_text = "Service Stopped"; break;
				case "0x8010001F":	out_text = "An unexpected card error has occurred"; break;
				case "0x80100020":	out_text = "No Primary Provider can be found for the smart card"; break;
				case "0x80100021":	out_text = "The requested order of object creation is not supported"; break;
				case "0x80100022":	out_text = "This smart card does not support the requested feature"; break;
				case "0x80100023":	out_text = "The identified directory does not exist in the smart card"; break;
				case "0x80100024":	out_text = "The identified file does not exist in the smart card";break;
				case "0x80100025":	out_text = "The supplied path does not represent a smart card directory"; break;
				case "0x80100026":	out_text = "The supplied path does not represent a smart card file"; break;
				case "0x80100027":	out_text = "Access is denied to this file"; break;
				case "0x80100028":	out_text = "The smartcard does not have enough memory to store the information"; break;
				case "0x80100029":	out_text = "There was an error trying to set the smart card file object pointer"; break;
				case "0x8010002A":	out_text = "The supplied PIN is incorrect"; break;
				case "0x8010002B":	out_text = "An unrecognized error code was returned from a layered component"; break;
				case "0x8010002C":	out_text = "The requested certificate does not exist";break;
				case "0x8010002D":	out_text = "The requested certificate could not be obtained"; break;
				case "0x8010002E":	out_text = "Cannot find a smart card reader"; break;
				case "0x8010002F":	out_text = "A communications error with the smart card has been detected, Retry the operation"; break;
				case "0x80100030":	out_text = "The requested key container does not exist on the smart card";break;
				case "0x80100031":	out_text = "The Smart card resource manager is too busy to complete this operation"; break;
				case "0x80100065":	out_text = "Unsupported Card"; break;
				case "0x80100066":	out_text = "Unresponsive Card";	break;
				case "0x80100067":	out_text = "Unpowered Card"; break;
				case "0x80100068":	out_text = "Reset Card"; break;
				case "0x80100069":	out_text = "Removed Card"; break;
				case "0x8010006A":	out_text = "Access was denied because of a security violation"; break;
				case "0x8010006B":	out_text = "The card cannot be accessed because the wrong PIN was presented"; break;
				case "0x8010006C":	out_text = "The card cannot be accessed because the maximum number of PIN entry attempts has been reached"; break;
				case "0x8010006D":	out_text = "The end of the smart card file has been reached"; break;
				case "0x8010006E":	out_text = "The action was cancelled by the user";break;
				case "0x8010006F":	out_text = "No PIN was presented to the smart card"; break;
				// Codes not listed, including positive ones, keep their hex value in the message.
				default:			out_text="Unknown PC/SC Error Code "+ errorValue; break;
			}
			ErrString = userText + ": " + out_text;
			ErrCode = errorValue;
			return (userText + ": " + out_text);
		}
	}
}
