/*
 * Declares the dispatch interface through which managed code drives a COM control for a signing
 * pad: signature points, drawing on the pad, buttons, sound, card and PIN input, scripts and the
 * port link. Calls are bound late through IDispatch by DispId, so the declaration order here
 * carries no meaning to the control. Methods use DispIds 100 to 215 with no gaps. Properties fill
 * 1 to 99 plus the standard negative stock ids. Create calls return a short id, and that id is the
 * handle later calls take to query, change or remove the object. Signature data can travel as a
 * file, a BSTR or a VARIANT.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SigBoxLib;

namespace SigBoxLib
{
	/// <summary>
	/// Dispatch-only COM interface: every call goes through IDispatch::Invoke by DispId, so the
	/// DispId values, not the method order or names, bind each member to the control. Changing a
	/// DispId silently routes the call to a different control method or fails at run time.
	/// </summary>
	[Guid("A7C47A81-96CC-11CF-8B85-0020AFE89883")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface _DSigBox
	{
		/// <summary>
		/// PreserveSig on a dispatch interface means results come back as the declared return type.
		/// Most members report failure through a bool or short result rather than an exception, so
		/// callers must check it.
		/// </summary>
		[DispId(100)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short GetClientX(short nIndex);

		/// <summary>
		/// Takes the same nIndex as GetClientX, so one index passed to both gives the two
		/// coordinates of one entry.
		/// </summary>
		[DispId(101)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short GetClientY(short nIndex);

		/// <summary>
		/// nFormat is a plain short, not one of the SigBox enums, so only the control decides which
		/// values it accepts; the bool is the only report of the outcome.
		/// </summary>
		[DispId(102)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool Copy(short nFormat);

		/// <summary>
		/// Parameterless bool query; SetEmpty below returns nothing, so calling IsEmpty afterwards
		/// is how a caller confirms the result.
		/// </summary>
		[DispId(103)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool IsEmpty();

		/// <summary>
		/// Declared void with PreserveSig, so no status comes back from this call.
		/// </summary>
		[DispId(104)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SetEmpty();

		/// <summary>
		/// Horizontal and vertical figures come from separate calls (GetVertDPI, GetVertRes), each
		/// returned as a short.
		/// </summary>
		[DispId(105)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short GetHorzDPI();

		/// <summary>
		/// Horizontal counterpart of GetVertRes; takes no arguments and returns a short.
		/// </summary>
		[DispId(106)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short GetHorzRes();

		/// <summary>
		/// Parameterless bool query; the returned value is the only information this call gives.
		/// </summary>
		[DispId(107)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool IsOn();

		/// <summary>
		/// Returns false rather than throwing when the file cannot be loaded; check the result
		/// before reading points.
		/// </summary>
		[DispId(108)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool Load([MarshalAs(UnmanagedType.BStr)] [In] string lpszSigFileName);

		/// <summary>
		/// Returns int where the point getters take a short index; an unchecked cast such as
		/// (short)40000 yields −25536, so range-check the count before building indexes from it.
		/// </summary>
		[DispId(109)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int GetNumPoints();

		/// <summary>
		/// Each pad edge is read by its own call, all parameterless and returning shorts; read all
		/// four to get the full rectangle.
		/// </summary>
		[DispId(110)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short GetPadBottom();

		/// <summary>
		/// Top edge of the same set as GetPadBottom, GetPadLeft and GetPadRight.
		/// </summary>
		[DispId(111)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short GetPadTop();

		/// <summary>
		/// Left edge; pairs with GetPadRight for the horizontal extent.
		/// </summary>
		[DispId(112)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short GetPadLeft();

		/// <summary>
		/// Right edge; pairs with GetPadLeft for the horizontal extent.
		/// </summary>
		[DispId(113)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short GetPadRight();

		/// <summary>
		/// nIndex is a short, so point indexes above 32767 cannot be addressed even though
		/// GetNumPoints returns an int. Valid indexes run from 0 to GetNumPoints() - 1.
		/// </summary>
		[DispId(114)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short GetPointP([In] short nIndex);

		/// <summary>
		/// Shares the index space of GetPointP and GetPointY: one nIndex across the three gives the
		/// P, X and Y values of a single point.
		/// </summary>
		[DispId(115)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short GetPointX([In] short nIndex);

		/// <summary>
		/// Same index as GetPointX; read both with one nIndex to form a point.
		/// </summary>
		[DispId(116)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short GetPointY([In] short nIndex);

		/// <summary>
		/// Format selects the file encoding from SigBoxFileFormat; the file name alone does not
		/// decide it.
		/// </summary>
		[DispId(117)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool Save([MarshalAs(UnmanagedType.BStr)] [In] string FileName, [In] SigBoxFileFormat Format);

		/// <summary>
		/// Indexed like GetPointX with a short nIndex; any conversion from pad values happens
		/// inside the control, not in this interface.
		/// </summary>
		[DispId(118)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short GetScreenX([In] short nIndex);

		/// <summary>
		/// Y counterpart of GetScreenX; use the same nIndex for both.
		/// </summary>
		[DispId(119)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short GetScreenY([In] short nIndex);

		/// <summary>
		/// Vertical counterpart of GetHorzDPI, also returned as a short.
		/// </summary>
		[DispId(120)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short GetVertDPI();

		/// <summary>
		/// Vertical counterpart of GetHorzRes.
		/// </summary>
		[DispId(121)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short GetVertRes();

		/// <summary>
		/// Text and position are sent together; the bool reports whether the control accepted the
		/// call.
		/// </summary>
		[DispId(122)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool PutText([MarshalAs(UnmanagedType.BStr)] [In] string lpszText, [In] short x, [In] short y);

		/// <summary>
		/// Box, Invert and Frame share one argument shape of four shorts x, y, dx, dy, and all
		/// three return nothing, so failures cannot be seen from the caller.
		/// </summary>
		[DispId(123)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Box([In] short x, [In] short y, [In] short dx, [In] short dy);

		/// <summary>
		/// Same four-short arguments as Box; void, so no result is reported.
		/// </summary>
		[DispId(124)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Invert([In] short x, [In] short y, [In] short dx, [In] short dy);

		/// <summary>
		/// Single-point draw taking x and y only; no result returned.
		/// </summary>
		[DispId(125)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SetPixel([In] short x, [In] short y);

		/// <summary>
		/// Same argument shape as Box and Invert under its own DispId 126.
		/// </summary>
		[DispId(126)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Frame([In] short x, [In] short y, [In] short dx, [In] short dy);

		/// <summary>
		/// Takes two edges per axis (left, top, right, bottom) rather than the x, y, dx, dy form of
		/// Box, so values must be given as edges.
		/// </summary>
		[DispId(127)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SetArea([In] short left, [In] short top, [In] short right, [In] short bottom);

		/// <summary>
		/// pBuffer is marshalled as an input-only BSTR, so anything the control writes into it is
		/// not copied back to the managed string. Use GetMagTrackBSTR to receive the track data as
		/// a returned string.
		/// </summary>
		[DispId(128)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short GetMagTrack([In] short nTrack, [MarshalAs(UnmanagedType.BStr)] [In] string pBuffer, [In] short nSize);

		/// <summary>
		/// The key is passed as a BSTR; its expected length and encoding are defined by the
		/// control, not checked here.
		/// </summary>
		[DispId(129)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SetKey([MarshalAs(UnmanagedType.BStr)] [In] string pBuffer);

		/// <summary>
		/// Reads the PIN one position at a time by index, each byte widened to a short.
		/// </summary>
		[DispId(130)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short GetPINByte([In] short nIndex);

		/// <summary>
		/// nTimeout bounds the wait; the bool is the only sign of success, and the PIN itself is
		/// not returned here but read through GetPINByte.
		/// </summary>
		[DispId(131)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetPIN([In] short nTimeout);

		/// <summary>
		/// Declared void; HasPIN can be called afterwards to confirm the outcome.
		/// </summary>
		[DispId(132)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void ClearPIN();

		/// <summary>
		/// Bool query over the same PIN state that GetPIN fills and ClearPIN empties.
		/// </summary>
		[DispId(133)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool HasPIN();

		/// <summary>
		/// Draws from a file path at x, y; a false result is the only failure report.
		/// </summary>
		[DispId(134)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool PutBitmap([In] short x, [In] short y, [MarshalAs(UnmanagedType.BStr)] [In] string szFileName);

		/// <summary>
		/// LoadMem and SaveMem carry binary data in an input-only BSTR with a short size. Data
		/// written by SaveMem does not reach the caller, and sizes are limited to 32767. SaveBSTR,
		/// SaveAsBSTR and SaveAsVariant return the data instead.
		/// </summary>
		[DispId(135)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool LoadMem([MarshalAs(UnmanagedType.BStr)] [In] string mem, [In] short memSize);

		/// <summary>
		/// Returns a short where LoadMem returns a bool, so its result is not a plain success flag
		/// and must not be tested as one.
		/// </summary>
		[DispId(136)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short SaveMem([MarshalAs(UnmanagedType.BStr)] [In] string mem, [In] short memSize);

		/// <summary>
		/// Line and DrawLine take identical end-point arguments but sit under different DispIds
		/// (137 and 138), so each reaches its own control method; they cannot be swapped by
		/// signature.
		/// </summary>
		[DispId(137)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Line([In] short x1, [In] short y1, [In] short x2, [In] short y2);

		/// <summary>
		/// Same four shorts as Line, routed by DispId 138.
		/// </summary>
		[DispId(138)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void DrawLine([In] short x1, [In] short y1, [In] short x2, [In] short y2);

		/// <summary>
		/// Takes the id returned by CreateButton or another Create call, not the tag; the bool
		/// reports whether it succeeded.
		/// </summary>
		[DispId(139)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool RemoveButton([In] short id);

		/// <summary>
		/// Removes all buttons in one call with no id; the result is a short, not a bool.
		/// </summary>
		[DispId(140)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short RemoveButtons();

		/// <summary>
		/// Plain short x and y, with no enum to limit the values; no result.
		/// </summary>
		[DispId(141)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SetButtonOrientation([In] short x, [In] short y);

		/// <summary>
		/// Corner plus width and height, unlike SetArea's four edges; reports success as a bool.
		/// </summary>
		[DispId(142)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SetSigningArea([In] short x, [In] short y, [In] short width, [In] short height);

		/// <summary>
		/// Returns the id of the new button; pass that id, not the tag, to RemoveButton,
		/// IsButtonSelected and the related calls. The tag is a caller-chosen value carried with
		/// the button.
		/// </summary>
		[DispId(143)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short CreateButton([In] short x, [In] short y, [In] short width, [In] short height, [MarshalAs(UnmanagedType.BStr)] [In] string caption, [In] SigBoxTextFont font, [In] short tag);

		/// <summary>
		/// Takes a button id like RemoveButton but returns nothing, so the outcome cannot be
		/// checked here.
		/// </summary>
		[DispId(144)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void FreeButton([In] short id);

		/// <summary>
		/// Same geometry and tag arguments as CreateButton without caption or font; returns an id
		/// in the same short form.
		/// </summary>
		[DispId(145)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short CreateHotSpot([In] short x, [In] short y, [In] short width, [In] short height, [In] short tag);

		/// <summary>
		/// The value comes from the SigBoxMusicalNote enum rather than a raw number.
		/// </summary>
		[DispId(146)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SoundSetFrequency([In] SigBoxMusicalNote frequency);

		/// <summary>
		/// Same note enum as SoundSetFrequency, plus a short duration in the control's units.
		/// </summary>
		[DispId(147)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SoundTone([In] SigBoxMusicalNote frequency, [In] short duration);

		/// <summary>
		/// Bell choice comes from the SigBoxBell enum; the bool reports the outcome.
		/// </summary>
		[DispId(148)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SoundBell([In] SigBoxBell bell);

		/// <summary>
		/// Returns the track as a BSTR that interop converts to a managed string and frees, so no
		/// buffer has to be sized in advance.
		/// </summary>
		[DispId(149)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		string GetMagTrackBSTR([In] short track);

		/// <summary>
		/// maxSize is a short, so requests top out at 32767; the interop layer converts the
		/// returned BSTR to a new managed string.
		/// </summary>
		[DispId(150)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		string SaveBSTR([In] short maxSize);

		/// <summary>
		/// DispId 172 is out of sequence with its neighbours; it must stay 172 to match the
		/// control, whatever the declaration order.
		/// </summary>
		[DispId(172)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short CreateCheckBox([In] short x, [In] short y, [In] short width, [In] short height, [MarshalAs(UnmanagedType.BStr)] [In] string captionOn, [MarshalAs(UnmanagedType.BStr)] [In] string captionOff, [In] SigBoxTextFont font, [In] short tag, [In] short group, [In] short selected);

		/// <summary>
		/// Same ten arguments as CreateCheckBox, CreateSelector and CreateRadioButton; only the
		/// DispId chooses which kind of control is made. group and selected are shorts, not bools.
		/// </summary>
		[DispId(151)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short CreateSwitch([In] short x, [In] short y, [In] short width, [In] short height, [MarshalAs(UnmanagedType.BStr)] [In] string captionOn, [MarshalAs(UnmanagedType.BStr)] [In] string captionOff, [In] SigBoxTextFont font, [In] short tag, [In] short group, [In] short selected);

		/// <summary>
		/// Identical signature to CreateSwitch, routed by DispId 152.
		/// </summary>
		[DispId(152)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short CreateSelector([In] short x, [In] short y, [In] short width, [In] short height, [MarshalAs(UnmanagedType.BStr)] [In] string captionOn, [MarshalAs(UnmanagedType.BStr)] [In] string captionOff, [In] SigBoxTextFont font, [In] short tag, [In] short group, [In] short selected);

		/// <summary>
		/// Identical signature to CreateSwitch; the returned id is what IsButtonSelected and
		/// SetButtonSelected take.
		/// </summary>
		[DispId(153)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short CreateRadioButton([In] short x, [In] short y, [In] short width, [In] short height, [MarshalAs(UnmanagedType.BStr)] [In] string captionOn, [MarshalAs(UnmanagedType.BStr)] [In] string captionOff, [In] SigBoxTextFont font, [In] short tag, [In] short group, [In] short selected);

		/// <summary>
		/// color is a short here, while BackColor and ForeColor are uint, so the two kinds of
		/// colour value cannot be passed interchangeably.
		/// </summary>
		[DispId(154)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SetColor([In] short color);

		/// <summary>
		/// No arguments and no result.
		/// </summary>
		[DispId(155)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Clear();

		/// <summary>
		/// Loads from a file; PutLogo takes no arguments, so it draws whatever this call or
		/// LoadLogoPicture stored.
		/// </summary>
		[DispId(156)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool LoadLogo([MarshalAs(UnmanagedType.BStr)] [In] string FileName);

		/// <summary>
		/// Parameterless, so it depends on a logo already held by the control.
		/// </summary>
		[DispId(157)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool PutLogo();

		/// <summary>
		/// Void; clears the held logo state that PutLogo uses.
		/// </summary>
		[DispId(158)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void ResetLogo();

		/// <summary>
		/// Loads a bitmap into the slot named by id; PutObject draws by the same id and
		/// MemoryObjectDelete removes it.
		/// </summary>
		[DispId(159)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool LoadObjectBitmap([In] short id, [MarshalAs(UnmanagedType.BStr)] [In] string FileName);

		/// <summary>
		/// Draws the object held under id at x, y; the bool reports the outcome.
		/// </summary>
		[DispId(160)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool PutObject([In] short id, [In] short x, [In] short y);

		/// <summary>
		/// Text counterpart of LoadObjectBitmap, keyed by the same id.
		/// </summary>
		[DispId(161)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool LoadObjectText([In] short id, [MarshalAs(UnmanagedType.BStr)] [In] string text);

		/// <summary>
		/// The @ prefix is needed because decimal is a C# keyword. The COM parameter is still named
		/// decimal.
		/// </summary>
		[DispId(162)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		string GetNumber([MarshalAs(UnmanagedType.BStr)] [In] string caption, [In] short maxDigits, [In] short @decimal, [In] short timeout);

		/// <summary>
		/// Takes a short for a single byte; SendWord takes the same type.
		/// </summary>
		[DispId(163)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SendByte([In] short value);

		/// <summary>
		/// Same short parameter as SendByte, but the matching ReceiveWord returns int.
		/// </summary>
		[DispId(164)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SendWord([In] short value);

		/// <summary>
		/// Returns a short, where ReceiveWord returns int.
		/// </summary>
		[DispId(165)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short ReceiveByte();

		/// <summary>
		/// int result, wider than the short ReceiveByte uses.
		/// </summary>
		[DispId(166)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int ReceiveWord();

		/// <summary>
		/// Returns a short, not a bool, unlike IsButtonPressed and IsButtonCanceled.
		/// </summary>
		[DispId(167)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short IsButtonSelected([In] short id);

		/// <summary>
		/// selected is a short, matching the selected argument of the Create calls.
		/// </summary>
		[DispId(168)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SetButtonSelected([In] short id, [In] short selected);

		/// <summary>
		/// Three independent bool flags, one per event kind, set in one call; no result.
		/// </summary>
		[DispId(169)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SetButtonEventTrigger([In] bool pressed, [In] bool released, [In] bool canceled);

		/// <summary>
		/// Bool query by button id.
		/// </summary>
		[DispId(170)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool IsButtonPressed([In] short id);

		/// <summary>
		/// Bool query by button id, next to IsButtonPressed.
		/// </summary>
		[DispId(171)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool IsButtonCanceled([In] short id);

		/// <summary>
		/// Takes a stdole.StdPicture marshalled as an interface pointer, an in-memory alternative
		/// to LoadLogo's file name.
		/// </summary>
		[DispId(173)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool LoadLogoPicture([MarshalAs(UnmanagedType.Interface)] [In] stdole.StdPicture Picture);

		/// <summary>
		/// Fills the same id slots as LoadObjectBitmap, with width and height given explicitly.
		/// </summary>
		[DispId(174)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool LoadObjectPicture([In] short id, [In] short width, [In] short height, [MarshalAs(UnmanagedType.Interface)] [In] stdole.StdPicture Picture);

		/// <summary>
		/// Draws a StdPicture directly at a position and size, without storing it under an id.
		/// </summary>
		[DispId(175)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool PutPicture([In] short x, [In] short y, [In] short width, [In] short height, [MarshalAs(UnmanagedType.Interface)] [In] stdole.StdPicture Picture);

		/// <summary>
		/// Hidden in the type library but still callable through its DispId; max_tries bounds the
		/// sync attempts.
		/// </summary>
		[DispId(176)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int padGetInSync([In] int max_tries);

		/// <summary>
		/// Returns a short; the setter's result and GetInTimeout/GetOutTimeout use the same units
		/// as nTimeout.
		/// </summary>
		[DispId(177)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short SetInTimeout([In] short nTimeout);

		/// <summary>
		/// Paired with SetInTimeout and read back through GetOutTimeout.
		/// </summary>
		[DispId(178)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short SetOutTimeout([In] short nTimeout);

		/// <summary>
		/// Hidden from the type library; still reachable through DispId 179.
		/// </summary>
		[DispId(179)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool ReconnectToPad();

		/// <summary>
		/// Parameterless; the bool is its only report.
		/// </summary>
		[DispId(180)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool Calibrate();

		/// <summary>
		/// One bool per hardware button, set together in one call.
		/// </summary>
		[DispId(181)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SetHardwareClearButton([In] bool button0, [In] bool button1, [In] bool button2);

		/// <summary>
		/// mode is a plain short, with no enum to limit the values.
		/// </summary>
		[DispId(182)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SetPadMode([In] short mode);

		/// <summary>
		/// Offsets in both axes given together as shorts.
		/// </summary>
		[DispId(183)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SetPadOffset([In] short offsetX, [In] short offsetY);

		/// <summary>
		/// The parameter is named FileName, while LoadMemBase64 takes the Base64 text itself.
		/// </summary>
		[DispId(184)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool LoadBase64([MarshalAs(UnmanagedType.BStr)] [In] string FileName);

		/// <summary>
		/// Hidden like the other script members from 185 to 192; the value comes back as a returned
		/// BSTR.
		/// </summary>
		[DispId(185)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		string GetTextVariable([MarshalAs(UnmanagedType.BStr)] [In] string name);

		/// <summary>
		/// Takes the data as an input-only string with a separate short size, whereas
		/// SetTextVariableBSTR passes the data by reference.
		/// </summary>
		[DispId(186)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SetTextVariable([MarshalAs(UnmanagedType.BStr)] [In] string name, [MarshalAs(UnmanagedType.BStr)] [In] string dataBuffer, [In] short dataSize);

		/// <summary>
		/// Hidden script call by name; reports through its bool.
		/// </summary>
		[DispId(187)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool RunScript([MarshalAs(UnmanagedType.BStr)] [In] string name);

		/// <summary>
		/// Parameterless hidden script call.
		/// </summary>
		[DispId(188)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool EndScript();

		/// <summary>
		/// Parameterless hidden script call.
		/// </summary>
		[DispId(189)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool StopScript();

		/// <summary>
		/// Takes a label name as a BSTR; hidden like the other script members.
		/// </summary>
		[DispId(190)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GotoLabel([MarshalAs(UnmanagedType.BStr)] [In] string name);

		/// <summary>
		/// Parameterless hidden script call.
		/// </summary>
		[DispId(191)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool BeginScript();

		/// <summary>
		/// data is passed by reference, so the control may replace the caller's string on return.
		/// </summary>
		[DispId(192)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SetTextVariableBSTR([MarshalAs(UnmanagedType.BStr)] [In] string name, [MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string data);

		/// <summary>
		/// Clears the control's memory in one call; MemoryObjectDelete removes a single id instead.
		/// </summary>
		[DispId(193)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool MemoryClear();

		/// <summary>
		/// Removes one stored object by id.
		/// </summary>
		[DispId(194)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool MemoryObjectDelete([In] short id);

		/// <summary>
		/// pictureOn and pictureOff are shorts, not pictures or file names; the result is an id
		/// like the other Create calls.
		/// </summary>
		[DispId(195)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short CreatePictureButton([In] short x, [In] short y, [In] short width, [In] short height, [In] short pictureOn, [In] short pictureOff, [In] short tag);

		/// <summary>
		/// Adds group and selected to CreatePictureButton's arguments, as CreateSwitch does for
		/// text captions.
		/// </summary>
		[DispId(196)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short CreatePictureSwitch([In] short x, [In] short y, [In] short width, [In] short height, [In] short pictureOn, [In] short pictureOff, [In] short tag, [In] short group, [In] short selected);

		/// <summary>
		/// Reads back the value set through SetInTimeout.
		/// </summary>
		[DispId(197)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short GetInTimeout();

		/// <summary>
		/// Reads back the value set through SetOutTimeout.
		/// </summary>
		[DispId(198)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short GetOutTimeout();

		/// <summary>
		/// A single bool switches pass-through on or off; the PortPassThroughHandshaking property
		/// sits alongside it.
		/// </summary>
		[DispId(199)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool PortPassThroughEnable([In] bool passThroughEnable);

		/// <summary>
		/// textPIN is in/out: the control writes the encrypted PIN block into it. Inspect the
		/// SigBoxPINresultCodes result before using textPIN, because on timeout or cancel its
		/// contents are not a PIN result.
		/// </summary>
		[DispId(200)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		SigBoxPINresultCodes GetDUKPTtextPIN([MarshalAs(UnmanagedType.BStr)] [In] string prompt, [MarshalAs(UnmanagedType.BStr)] [In] string accountNumber, [MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string textPIN, [In] short timeout);

		/// <summary>
		/// masterKeyID selects a key already held by the pad; sessionKey is sent with each request.
		/// </summary>
		[DispId(201)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		SigBoxPINresultCodes GetMasterSessionTextPIN([MarshalAs(UnmanagedType.BStr)] [In] string prompt, [MarshalAs(UnmanagedType.BStr)] [In] string accountNumber, [MarshalAs(UnmanagedType.BStr)] [In] string sessionKey, [In] short masterKeyID, [MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string textPIN, [In] short timeout);

		/// <summary>
		/// Both keySerialNumber and binaryPIN are filled on return. DUKPT needs the key serial
		/// number together with the PIN block to derive the key, so keep the two values paired.
		/// </summary>
		[DispId(202)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		SigBoxPINresultCodes GetDUKPTbinaryPIN([MarshalAs(UnmanagedType.BStr)] [In] string prompt, [MarshalAs(UnmanagedType.BStr)] [In] string accountNumber, [MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string keySerialNumber, [MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string binaryPIN, [In] short timeout);

		/// <summary>
		/// Like GetDUKPTbinaryPIN but with a session key and master key id, and without the key
		/// serial number out parameter.
		/// </summary>
		[DispId(203)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		SigBoxPINresultCodes GetMasterSessionBinaryPIN([MarshalAs(UnmanagedType.BStr)] [In] string prompt, [MarshalAs(UnmanagedType.BStr)] [In] string accountNumber, [MarshalAs(UnmanagedType.BStr)] [In] string sessionKey, [In] short masterKeyID, [MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string binaryPIN, [In] short timeout);

		/// <summary>
		/// PortRelease gives up the pad's port so another program can use it. PortReclaim must
		/// succeed before further pad calls; it reports success as a bool.
		/// </summary>
		[DispId(204)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void PortRelease();

		/// <summary>
		/// Returns bool, while PortRelease above returns nothing.
		/// </summary>
		[DispId(205)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool PortReclaim();

		/// <summary>
		/// Short status code, like SmartCardConnect.
		/// </summary>
		[DispId(206)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short SmartCardDisconnect();

		/// <summary>
		/// Short status code, with no arguments.
		/// </summary>
		[DispId(207)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short SmartCardReset();

		/// <summary>
		/// Returns a short status code; SmartCardSend and SmartCardReceive exchange data through
		/// ref strings, with Result filled by the control.
		/// </summary>
		[DispId(208)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short SmartCardConnect([MarshalAs(UnmanagedType.BStr)] [In] string ReaderType, [MarshalAs(UnmanagedType.BStr)] [In] string CardType);

		/// <summary>
		/// Both data and Result are in/out BSTRs, so the control may replace either of the caller's
		/// strings.
		/// </summary>
		[DispId(209)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short SmartCardSend([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string data, [MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string Result);

		/// <summary>
		/// Same in/out pair as SmartCardSend.
		/// </summary>
		[DispId(210)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short SmartCardReceive([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string data, [MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string Result);

		/// <summary>
		/// Result is replaced by the control's string; Format comes from SigBoxMemoryFormat, not
		/// the SigBoxFileFormat used by Save.
		/// </summary>
		[DispId(211)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SaveAsBSTR([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string Result, [In] SigBoxMemoryFormat Format);

		/// <summary>
		/// Takes the Base64 text itself, while LoadBase64 takes a file name.
		/// </summary>
		[DispId(212)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool LoadMemBase64([MarshalAs(UnmanagedType.BStr)] [In] string inBase64);

		/// <summary>
		/// inSignature travels as a VARIANT (UnmanagedType.Struct). This allows, for example, a
		/// byte array from SaveAsVariant to be passed straight back in.
		/// </summary>
		[DispId(213)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool LoadVariant([MarshalAs(UnmanagedType.Struct)] [In] object inSignature);

		/// <summary>
		/// Result is an in/out VARIANT; the managed object is replaced with whatever type the
		/// control returns for the chosen SigBoxMemoryFormat.
		/// </summary>
		[DispId(214)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SaveAsVariant([MarshalAs(UnmanagedType.Struct)] [In] [Out] ref object Result, [In] SigBoxMemoryFormat Format);

		/// <summary>
		/// Like LoadVariant, the input goes as a VARIANT, here carrying Base64 data.
		/// </summary>
		[DispId(215)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool LoadVariantBase64([MarshalAs(UnmanagedType.Struct)] [In] object inBase64);

		/// <summary>
		/// -552 is the standard DISPID_ABOUTBOX, which hosts use to show the control's About
		/// dialog.
		/// </summary>
		[DispId(-552)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void AboutBox();
	    // Members the control wrapper calls, with the DispIds it gives.
	    [DispId(-520)] SigBoxLib.SigBoxAppearance Appearance { get; set; }
	    /// <summary>
	    /// Properties have no MethodImpl attributes; each is read and written through property-get
	    /// and property-put Invoke calls under its one DispId.
	    /// </summary>
	    [DispId(18)] bool AutoInking { get; set; }
	    /// <summary>
	    /// -501 is the standard DISPID_BACKCOLOR; the uint holds an OLE_COLOR value.
	    /// </summary>
	    [DispId(-501)] uint BackColor { get; set; }
	    [DispId(15)] SigBoxLib.SigBoxBaudRate BaudRate { get; set; }
	    [DispId(16)] SigBoxLib.SigBoxBitmapStyle BitmapStyle { get; set; }
	    /// <summary>
	    /// -504 is the standard DISPID_BORDERSTYLE, with values from SigBoxBorderStyle.
	    /// </summary>
	    [DispId(-504)] SigBoxLib.SigBoxBorderStyle BorderStyle { get; set; }
	    [DispId(27)] bool ButtonSound { get; set; }
	    [DispId(26)] bool CaptureSignature { get; set; }
	    [DispId(12)] SigBoxLib.SigBoxConnectToPad ConnectToPad { get; set; }
	    /// <summary>
	    /// Declared with a setter even though it sits beside ConnectingToPad as a state flag;
	    /// DispIds 68 and 69 bind the two.
	    /// </summary>
	    [DispId(69)] bool ConnectedToPad { get; set; }
	    [DispId(68)] bool ConnectingToPad { get; set; }
	    [DispId(33)] bool ConnectionChecking { get; set; }
	    [DispId(34)] short ConnectionRetries { get; set; }
	    [DispId(75)] short ConnectionTimeout { get; set; }
	    /// <summary>
	    /// A string property with no MarshalAs, so it crosses as a BSTR, the default for dispatch
	    /// strings.
	    /// </summary>
	    [DispId(38)] string DebugFileName { get; set; }
	    [DispId(37)] SigBoxLib.SigBoxDebugMode DebugMode { get; set; }
	    [DispId(13)] SigBoxLib.SigBoxDefaultDevice DefaultDevice { get; set; }
	    [DispId(65)] string DeviceName { get; set; }
	    [DispId(72)] string DeviceRomVersion { get; set; }
	    /// <summary>
	    /// -514 is the standard DISPID_ENABLED.
	    /// </summary>
	    [DispId(-514)] bool Enabled { get; set; }
	    /// <summary>
	    /// -513 is the standard DISPID_FORECOLOR, a uint like BackColor.
	    /// </summary>
	    [DispId(-513)] uint ForeColor { get; set; }
	    [DispId(66)] short LcdClearTimeout { get; set; }
	    [DispId(35)] short LcdScreenSaverTimeout { get; set; }
	    [DispId(3)] SigBoxLib.SigBoxLightMode LightMode { get; set; }
	    [DispId(4)] SigBoxLib.SigBoxLineStyle LineStyle { get; set; }
	    [DispId(5)] short LineWidth { get; set; }
	    [DispId(22)] bool MagCardEnabled { get; set; }
	    [DispId(98)] short MagCardMode { get; set; }
	    /// <summary>
	    /// An int, where the other timeout properties are short.
	    /// </summary>
	    [DispId(21)] int MagCardTimeout { get; set; }
	    /// <summary>
	    /// The three track properties take DispIds 23 to 25 in order.
	    /// </summary>
	    [DispId(23)] string MagCardTrack1 { get; set; }
	    [DispId(24)] string MagCardTrack2 { get; set; }
	    [DispId(25)] string MagCardTrack3 { get; set; }
	    /// <summary>
	    /// An int, wider than the short sizes used by the memory methods.
	    /// </summary>
	    [DispId(71)] int MemoryFree { get; set; }
	    [DispId(67)] short Model { get; set; }
	    [DispId(30)] short OutHorzDPI { get; set; }
	    [DispId(28)] short OutHorzSize { get; set; }
	    [DispId(6)] short OutScale { get; set; }
	    [DispId(31)] short OutVertDPI { get; set; }
	    [DispId(29)] short OutVertSize { get; set; }
	    /// <summary>
	    /// String property crossing as a BSTR like the others.
	    /// </summary>
	    [DispId(64)] string Password { get; set; }
	    [DispId(40)] short PenIdleTime { get; set; }
	    /// <summary>
	    /// Same stdole.StdPicture type the picture-loading methods take.
	    /// </summary>
	    [DispId(70)] stdole.StdPicture Picture { get; set; }
	    [DispId(7)] short Port { get; set; }
	    /// <summary>
	    /// Exposed as an int.
	    /// </summary>
	    [DispId(99)] int PortHandle { get; set; }
	    [DispId(39)] SigBoxLib.SigBoxHandshaking PortPassThroughHandshaking { get; set; }
	    [DispId(36)] short Ports { get; set; }
	    [DispId(2)] string PromptText { get; set; }
	    [DispId(17)] SigBoxLib.SigBoxRecordMode RecordMode { get; set; }
	    [DispId(8)] SigBoxLib.SigBoxScalingMode ScalingMode { get; set; }
	    [DispId(14)] bool ShrinkWrap { get; set; }
	    [DispId(74)] string SigBoxVersion { get; set; }
	    [DispId(9)] bool SigLine { get; set; }
	    [DispId(32)] short Smoothing { get; set; }
	    [DispId(20)] bool Sound { get; set; }
	    [DispId(42)] short SyncInTimeout { get; set; }
	    [DispId(41)] short SyncOutTimeout { get; set; }
	    [DispId(19)] SigBoxLib.SigBoxTextFont TextFont { get; set; }
	    [DispId(73)] SigBoxLib.SigBoxPriority ThreadPriority { get; set; }
	    [DispId(1)] string TitleText { get; set; }
	    [DispId(10)] bool Transparent { get; set; }
	    [DispId(11)] bool UpdatePadScreen { get; set; }
	    /// <summary>
	    /// -515 is the standard DISPID_HWND, exposed here as an int.
	    /// </summary>
	    [DispId(-515)] int hWnd { get; set; }
	    /// <summary>
	    /// The xFillerProperty members take DispIds 43 to 63, completing the run from 1 to 99
	    /// shared with the named properties.
	    /// </summary>
	    [DispId(43)] short xFillerProperty05 { get; set; }
	    [DispId(44)] short xFillerProperty06 { get; set; }
	    [DispId(45)] short xFillerProperty07 { get; set; }
	    [DispId(46)] short xFillerProperty08 { get; set; }
	    [DispId(47)] short xFillerProperty09 { get; set; }
	    [DispId(48)] short xFillerProperty10 { get; set; }
	    [DispId(49)] short xFillerProperty11 { get; set; }
	    [DispId(50)] short xFillerProperty12 { get; set; }
	    [DispId(51)] short xFillerProperty13 { get; set; }
	    [DispId(52)] short xFillerProperty14 { get; set; }
	    [DispId(53)] short xFillerProperty15 { get; set; }
	    [DispId(54)] short xFillerProperty16 { get; set; }
	    [DispId(55)] short xFillerProperty17 { get; set; }
	    [DispId(56)] short xFillerProperty18 { get; set; }
	    [DispId(57)] short xFillerProperty19 { get; set; }
	    [DispId(58)] short xFillerProperty20 { get; set; }
	    [DispId(59)] short xFillerProperty21 { get; set; }
	    [DispId(60)] short xFillerProperty22 { get; set; }
	    [DispId(61)] short xFillerProperty23 { get; set; }
	    [DispId(62)] short xFillerProperty24 { get; set; }
	    [DispId(63)] short xFillerProperty25 { get; set; }
	    /// <summary>
	    /// The xFillerPropertyEx members take DispIds 76 to 97, between ConnectionTimeout (75) and
	    /// MagCardMode (98).
	    /// </summary>
	    [DispId(76)] short xFillerPropertyEx01 { get; set; }
	    [DispId(77)] short xFillerPropertyEx02 { get; set; }
	    [DispId(78)] short xFillerPropertyEx03 { get; set; }
	    [DispId(79)] short xFillerPropertyEx04 { get; set; }
	    [DispId(80)] short xFillerPropertyEx05 { get; set; }
	    [DispId(81)] short xFillerPropertyEx06 { get; set; }
	    [DispId(82)] short xFillerPropertyEx07 { get; set; }
	    [DispId(83)] short xFillerPropertyEx08 { get; set; }
	    [DispId(84)] short xFillerPropertyEx09 { get; set; }
	    [DispId(85)] short xFillerPropertyEx10 { get; set; }
	    [DispId(86)] short xFillerPropertyEx11 { get; set; }
	    [DispId(87)] short xFillerPropertyEx12 { get; set; }
	    [DispId(88)] short xFillerPropertyEx13 { get; set; }
	    [DispId(89)] short xFillerPropertyEx14 { get; set; }
	    [DispId(90)] short xFillerPropertyEx15 { get; set; }
	    [DispId(91)] short xFillerPropertyEx16 { get; set; }
	    [DispId(92)] short xFillerPropertyEx17 { get; set; }
	    [DispId(93)] short xFillerPropertyEx18 { get; set; }
	    [DispId(94)] short xFillerPropertyEx19 { get; set; }
	    [DispId(95)] short xFillerPropertyEx20 { get; set; }
	    [DispId(96)] short xFillerPropertyEx21 { get; set; }
	    /// <summary>
	    /// Last of the run; DispIds 98 and 99 go to MagCardMode and PortHandle, and the methods
	    /// start at 100.
	    /// </summary>
	    [DispId(97)] short xFillerPropertyEx22 { get; set; }
	}
}
