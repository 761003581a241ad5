/*
 * Exposes a COM control to managed code as one class whose events, methods and properties are all
 * extern stubs, so every behavior and every piece of state lives in the COM object created when
 * the class is constructed. A managed call goes through the runtime's COM interop layer, which
 * turns strings into BSTRs, object values into VARIANTs, stdole pictures into interface pointers
 * and enums into their underlying integers before the call reaches the control. Properties and
 * methods act on that one object, so no managed state needs to be kept in step with it. Events run
 * the other way: the control calls back the handlers attached to the 18 events through the
 * _DSigBoxEvents connection point. DispIds 1 to 99 each belong to exactly one property, 0x64 to
 * 0xd7 each belong to exactly one method, and the negative values are standard COM identifiers.
 */
namespace SigBoxLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Runtime-callable wrapper for the pad's COM control. The Guid is the CLSID, so constructing
    /// this class activates that class ID through COM, and that only works where the control is
    /// registered. ClassInterfaceType.None means no class interface is generated, so callers reach
    /// members through the implemented interfaces. ComSourceInterfaces ties the _DSigBoxEvents
    /// source interface to the _DSigBoxEvents_Event add/remove methods, and handlers attached there
    /// are served through a COM connection point.
    /// </summary>
    [Guid("BD9F52C0-5181-11CF-B61A-0020AFE81561"), ClassInterface(ClassInterfaceType.None), ComImport, ComSourceInterfaces(typeof(_DSigBoxEvents)), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    public class SigBoxClass : _DSigBox, SigBox, _DSigBoxEvents_Event
    {
        /// <summary>
        /// An extern event has no managed delegate field. Adding or removing a handler is routed
        /// through the _DSigBoxEvents_Event add and remove methods, and the event's delegate type
        /// fixes the signature a handler must have.
        /// </summary>
        public virtual extern event _DSigBoxEvents_PenEventHandler Pen;
        public virtual extern event _DSigBoxEvents_RightButtonEventHandler RightButton;
        public virtual extern event _DSigBoxEvents_LeftButtonEventHandler LeftButton;
        public virtual extern event _DSigBoxEvents_PenLCDEventHandler PenLCD;
        public virtual extern event _DSigBoxEvents_PenRawDataEventHandler PenRawData;
        /// <summary>
        /// Each event has its own delegate type. One handler method can serve two events only when
        /// both delegate signatures match it, even where the event names look related, as Button
        /// and HardwareButton do.
        /// </summary>
        public virtual extern event _DSigBoxEvents_ButtonEventHandler Button;
        public virtual extern event _DSigBoxEvents_HotSpotEventHandler HotSpot;
        public virtual extern event _DSigBoxEvents_SwitchEventHandler Switch;
        public virtual extern event _DSigBoxEvents_SelectorEventHandler Selector;
        public virtual extern event _DSigBoxEvents_RadioButtonEventHandler RadioButton;
        public virtual extern event _DSigBoxEvents_MagCardEventHandler MagCard;
        public virtual extern event _DSigBoxEvents_CheckBoxEventHandler CheckBox;
        public virtual extern event _DSigBoxEvents_ConnectionLostEventHandler ConnectionLost;
        public virtual extern event _DSigBoxEvents_MiddleButtonEventHandler MiddleButton;
        public virtual extern event _DSigBoxEvents_HardwareButtonEventHandler HardwareButton;
        public virtual extern event _DSigBoxEvents_PenIdleEventHandler PenIdle;
        public virtual extern event _DSigBoxEvents_PenUpEventHandler PenUp;
        /// <summary>
        /// PenUp, PenDown, PenIdle, Pen, PenLCD and PenRawData are six separate events. A handler
        /// attached to one of them is registered only on that one.
        /// </summary>
        public virtual extern event _DSigBoxEvents_PenDownEventHandler PenDown;
        /// <summary>
        /// Every member has no managed body. MethodImplOptions.InternalCall with
        /// MethodCodeType.Runtime makes the runtime forward each call to the COM object, so adding
        /// a C# body or dropping the extern modifier breaks the forwarding. The DispId is the
        /// dispatch identifier that late-bound callers use. It must match the control's type
        /// library, so renumbering or reusing one sends calls to the wrong member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(100)]
        public virtual extern short GetClientX(short nIndex);
        /// <summary>
        /// DispIds are written partly in hex and partly in decimal but form one sequence: 100 is
        /// 0x64, so 0x65 follows it. In the same way 110 is 0x6e, 120 is 0x78, 130 is 0x82 and 150
        /// is 0x96. Keep this in mind when checking for gaps or duplicates.
        /// </summary>
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetClientY(short nIndex);
        /// <summary>
        /// A COM error HRESULT from any member here surfaces as a COMException. A false bool result
        /// means the call itself went through and the control answered false, so callers must check
        /// the value.
        /// </summary>
        [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Copy(short nFormat);
        /// <summary>
        /// IsEmpty takes no arguments, so its answer depends only on the state held in the COM
        /// object behind this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x67)]
        public virtual extern bool IsEmpty();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68)]
        public virtual extern void SetEmpty();
        /// <summary>
        /// The DPI and resolution getters return short, so their results are limited to
        /// -32768..32767.
        /// </summary>
        [DispId(0x69), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetHorzDPI();
        [DispId(0x6a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetHorzRes();
        [DispId(0x6b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsOn();
        /// <summary>
        /// The file name crosses as a BSTR. A null managed string is passed as a null BSTR, not as
        /// an empty one.
        /// </summary>
        [DispId(0x6c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Load([MarshalAs(UnmanagedType.BStr)] string lpszSigFileName);
        /// <summary>
        /// GetNumPoints returns an int, but GetPointP, GetPointX and GetPointY take a short index.
        /// An index above 32767 cannot be passed even when the count is larger.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6d)]
        public virtual extern int GetNumPoints();
        /// <summary>
        /// The four pad-edge getters are separate calls, and each one crosses the COM boundary on
        /// its own.
        /// </summary>
        [DispId(110), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetPadBottom();
        [DispId(0x6f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetPadTop();
        [DispId(0x70), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetPadLeft();
        [DispId(0x71), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetPadRight();
        [DispId(0x72), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetPointP(short nIndex);
        [DispId(0x73), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetPointX(short nIndex);
        [DispId(0x74), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetPointY(short nIndex);
        /// <summary>
        /// Format is marshaled as the underlying integer of SigBoxFileFormat. A cast integer that
        /// matches no named member still compiles and is passed unchanged.
        /// </summary>
        [DispId(0x75), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Save([MarshalAs(UnmanagedType.BStr)] string FileName, SigBoxFileFormat Format);
        /// <summary>
        /// GetClientX/Y, GetPointX/Y and GetScreenX/Y all take the same kind of short nIndex and
        /// return a short.
        /// </summary>
        [DispId(0x76), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetScreenX(short nIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x77)]
        public virtual extern short GetScreenY(short nIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(120)]
        public virtual extern short GetVertDPI();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x79)]
        public virtual extern short GetVertRes();
        /// <summary>
        /// The text goes as a BSTR, and x and y are shorts like every other coordinate in this
        /// class.
        /// </summary>
        [DispId(0x7a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool PutText([MarshalAs(UnmanagedType.BStr)] string lpszText, short x, short y);
        /// <summary>
        /// Box, Invert and Frame take x, y and two parameters named dx and dy. SetArea takes left,
        /// top, right and bottom, and SetSigningArea takes x, y, width and height, so each
        /// rectangle member has its own argument order.
        /// </summary>
        [DispId(0x7b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Box(short x, short y, short dx, short dy);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7c)]
        public virtual extern void Invert(short x, short y, short dx, short dy);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d)]
        public virtual extern void SetPixel(short x, short y);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7e)]
        public virtual extern void Frame(short x, short y, short dx, short dy);
        /// <summary>
        /// The four shorts are edges in the order left, top, right, bottom. Passing them as x, y,
        /// width, height compiles without complaint.
        /// </summary>
        [DispId(0x7f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetArea(short left, short top, short right, short bottom);
        /// <summary>
        /// nSize and every other short here is a 16-bit signed value, so counts and coordinates are
        /// limited to -32768..32767. A buffer size of 40000, for example, cannot be expressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x80)]
        public virtual extern short GetMagTrack(short nTrack, [MarshalAs(UnmanagedType.BStr)] string pBuffer, short nSize);
        /// <summary>
        /// The key crosses as a by-value BSTR, and the bool result is the control's answer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x81)]
        public virtual extern bool SetKey([MarshalAs(UnmanagedType.BStr)] string pBuffer);
        [DispId(130), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetPINByte(short nIndex);
        /// <summary>
        /// nTimeout is a short like the other timeouts here, so its largest value is 32767 in
        /// whatever unit the control uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x83)]
        public virtual extern bool GetPIN(short nTimeout);
        [DispId(0x84), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearPIN();
        [DispId(0x85), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool HasPIN();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x86)]
        public virtual extern bool PutBitmap(short x, short y, [MarshalAs(UnmanagedType.BStr)] string szFileName);
        /// <summary>
        /// The buffer goes as a BSTR together with a separate short size, so the size argument can
        /// be at most 32767.
        /// </summary>
        [DispId(0x87), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool LoadMem([MarshalAs(UnmanagedType.BStr)] string mem, short memSize);
        /// <summary>
        /// memSize is a short, so the size passed in is capped at 32767.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x88)]
        public virtual extern short SaveMem([MarshalAs(UnmanagedType.BStr)] string mem, short memSize);
        /// <summary>
        /// Line and DrawLine have the same parameter list but different DispIds, 0x89 and 0x8a, so
        /// they reach two different control members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x89)]
        public virtual extern void Line(short x1, short y1, short x2, short y2);
        [DispId(0x8a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DrawLine(short x1, short y1, short x2, short y2);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8b)]
        public virtual extern bool RemoveButton(short id);
        /// <summary>
        /// RemoveButton answers with a bool for one id, while RemoveButtons takes no id and returns
        /// a short.
        /// </summary>
        [DispId(0x8c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short RemoveButtons();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8d)]
        public virtual extern void SetButtonOrientation(short x, short y);
        /// <summary>
        /// Unlike SetArea, this returns a bool, so the control can refuse the area.
        /// </summary>
        [DispId(0x8e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SetSigningArea(short x, short y, short width, short height);
        /// <summary>
        /// The short returned is the control's value for the new element. RemoveButton, FreeButton,
        /// IsButtonSelected and the other id-taking members take an id of the same short type.
        /// </summary>
        [DispId(0x8f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short CreateButton(short x, short y, short width, short height, [MarshalAs(UnmanagedType.BStr)] string caption, SigBoxTextFont font, short tag);
        /// <summary>
        /// FreeButton returns nothing, so unlike RemoveButton it gives no result to check for an
        /// unknown id.
        /// </summary>
        [DispId(0x90), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FreeButton(short id);
        /// <summary>
        /// A hot spot takes only a rectangle and a tag, with no caption or font, and like the other
        /// Create members it returns a short.
        /// </summary>
        [DispId(0x91), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short CreateHotSpot(short x, short y, short width, short height, short tag);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x92)]
        public virtual extern bool SoundSetFrequency(SigBoxMusicalNote frequency);
        /// <summary>
        /// frequency uses the same SigBoxMusicalNote enum as SoundSetFrequency, and duration is a
        /// short.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x93)]
        public virtual extern bool SoundTone(SigBoxMusicalNote frequency, short duration);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x94)]
        public virtual extern bool SoundBell(SigBoxBell bell);
        /// <summary>
        /// The return is marshaled from a BSTR into a new managed string. A null BSTR comes back as
        /// null rather than as an empty string.
        /// </summary>
        [DispId(0x95), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetMagTrackBSTR(short track);
        /// <summary>
        /// SaveBSTR returns the data as a new managed string and caps the size with a short
        /// maxSize. SaveAsBSTR instead fills a ref parameter and returns a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(150)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveBSTR(short maxSize);
        /// <summary>
        /// This DispId is 0xac, although the surrounding members run 0x96 to 0x98. DispIds are not
        /// tied to declaration order, so moving members around in this file changes nothing, but
        /// editing a DispId does.
        /// </summary>
        [DispId(0xac), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short CreateCheckBox(short x, short y, short width, short height, [MarshalAs(UnmanagedType.BStr)] string captionOn, [MarshalAs(UnmanagedType.BStr)] string captionOff, SigBoxTextFont font, short tag, short group, short selected);
        /// <summary>
        /// CreateCheckBox, CreateSwitch, CreateSelector and CreateRadioButton take the same ten
        /// parameters in the same order. Only the DispId tells them apart, so calling the wrong one
        /// still compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x97)]
        public virtual extern short CreateSwitch(short x, short y, short width, short height, [MarshalAs(UnmanagedType.BStr)] string captionOn, [MarshalAs(UnmanagedType.BStr)] string captionOff, SigBoxTextFont font, short tag, short group, short selected);
        [DispId(0x98), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short CreateSelector(short x, short y, short width, short height, [MarshalAs(UnmanagedType.BStr)] string captionOn, [MarshalAs(UnmanagedType.BStr)] string captionOff, SigBoxTextFont font, short tag, short group, short selected);
        [DispId(0x99), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short CreateRadioButton(short x, short y, short width, short height, [MarshalAs(UnmanagedType.BStr)] string captionOn, [MarshalAs(UnmanagedType.BStr)] string captionOff, SigBoxTextFont font, short tag, short group, short selected);
        /// <summary>
        /// The color is a plain short here, while ForeColor and BackColor take a uint.
        /// </summary>
        [DispId(0x9a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetColor(short color);
        /// <summary>
        /// Clear and SetEmpty are distinct members with DispIds 0x9b and 0x68.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x9b)]
        public virtual extern void Clear();
        [DispId(0x9c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool LoadLogo([MarshalAs(UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// PutLogo takes no arguments, so whatever it acts on must already be held in the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x9d)]
        public virtual extern bool PutLogo();
        [DispId(0x9e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetLogo();
        /// <summary>
        /// The short id links LoadObjectBitmap, LoadObjectText, LoadObjectPicture, PutObject and
        /// MemoryObjectDelete. All of them take it as the same type.
        /// </summary>
        [DispId(0x9f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool LoadObjectBitmap(short id, [MarshalAs(UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// More decimal DispIds in the sequence: 160 is 0xa0, 170 is 0xaa, 180 is 0xb4, 190 is 0xbe
        /// and 210 is 0xd2.
        /// </summary>
        [DispId(160), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool PutObject(short id, short x, short y);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xa1)]
        public virtual extern bool LoadObjectText(short id, [MarshalAs(UnmanagedType.BStr)] string text);
        /// <summary>
        /// The @ prefix lets the C# keyword decimal be used as a parameter name. The name the
        /// control and named-argument callers see is decimal.
        /// </summary>
        [DispId(0xa2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetNumber([MarshalAs(UnmanagedType.BStr)] string caption, short maxDigits, short @decimal, short timeout);
        /// <summary>
        /// SendByte and SendWord both take a short. ReceiveByte returns a short, and ReceiveWord
        /// returns an int.
        /// </summary>
        [DispId(0xa3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SendByte(short value);
        [DispId(0xa4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SendWord(short value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xa5)]
        public virtual extern short ReceiveByte();
        [DispId(0xa6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int ReceiveWord();
        /// <summary>
        /// Selection state is reported as a short, not a bool, which matches the short selected
        /// argument of SetButtonSelected and of the Create members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xa7)]
        public virtual extern short IsButtonSelected(short id);
        [DispId(0xa8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SetButtonSelected(short id, short selected);
        /// <summary>
        /// The three flags are separate booleans, so their order (pressed, released, canceled) must
        /// match the control's signature. Swapping two of them compiles without error.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xa9)]
        public virtual extern void SetButtonEventTrigger(bool pressed, bool released, bool canceled);
        [DispId(170), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsButtonPressed(short id);
        /// <summary>
        /// IsButtonPressed and IsButtonCanceled return bool, unlike IsButtonSelected.
        /// </summary>
        [DispId(0xab), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsButtonCanceled(short id);
        /// <summary>
        /// The picture crosses as a COM interface pointer, so the control works on the same stdole
        /// picture object the caller holds rather than on a copy of its pixels.
        /// </summary>
        [DispId(0xad), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool LoadLogoPicture([MarshalAs(UnmanagedType.Interface)] stdole.StdPicture Picture);
        /// <summary>
        /// Like LoadLogoPicture, this passes the picture as an interface pointer and also takes an
        /// object id and a short size.
        /// </summary>
        [DispId(0xae), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool LoadObjectPicture(short id, short width, short height, [MarshalAs(UnmanagedType.Interface)] stdole.StdPicture Picture);
        /// <summary>
        /// PutPicture takes the picture directly with its rectangle, so it needs no object id.
        /// </summary>
        [DispId(0xaf), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool PutPicture(short x, short y, short width, short height, [MarshalAs(UnmanagedType.Interface)] stdole.StdPicture Picture);
        /// <summary>
        /// TypeLibFunc FHidden only hides the member from type-library browsers. It stays callable
        /// through this wrapper and by its DispId, and the same holds for the other hidden members
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xb0), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern int padGetInSync(int max_tries);
        /// <summary>
        /// SetInTimeout and GetInTimeout are separate methods, 0xb1 and 0xc5, not a property pair.
        /// SyncInTimeout is a separate property again.
        /// </summary>
        [DispId(0xb1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short SetInTimeout(short nTimeout);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xb2)]
        public virtual extern short SetOutTimeout(short nTimeout);
        /// <summary>
        /// Ten methods are hidden: 0xb0, 0xb3 and 0xb9 through 0xc0.
        /// </summary>
        [DispId(0xb3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern bool ReconnectToPad();
        [DispId(180), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Calibrate();
        /// <summary>
        /// The three button flags are positional bools, so they must be passed in the declared
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xb5)]
        public virtual extern bool SetHardwareClearButton(bool button0, bool button1, bool button2);
        /// <summary>
        /// mode is a raw short with no enum, so the compiler does not check the value.
        /// </summary>
        [DispId(0xb6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SetPadMode(short mode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xb7)]
        public virtual extern bool SetPadOffset(short offsetX, short offsetY);
        [DispId(0xb8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool LoadBase64([MarshalAs(UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// The name goes in as a BSTR and the value comes back as a new managed string.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0xb9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTextVariable([MarshalAs(UnmanagedType.BStr)] string name);
        /// <summary>
        /// dataSize is a short, so the declared size is at most 32767. SetTextVariableBSTR takes
        /// the data as an in/out string without a size.
        /// </summary>
        [DispId(0xba), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern bool SetTextVariable([MarshalAs(UnmanagedType.BStr)] string name, [MarshalAs(UnmanagedType.BStr)] string dataBuffer, short dataSize);
        /// <summary>
        /// RunScript, EndScript, StopScript, GotoLabel and BeginScript, DispIds 0xbb to 0xbf, all
        /// return bool.
        /// </summary>
        [DispId(0xbb), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool RunScript([MarshalAs(UnmanagedType.BStr)] string name);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xbc)]
        public virtual extern bool EndScript();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xbd), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern bool StopScript();
        [DispId(190), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool GotoLabel([MarshalAs(UnmanagedType.BStr)] string name);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0xbf), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool BeginScript();
        /// <summary>
        /// With In and Out on a ref BSTR, the string goes to the control and whatever BSTR the
        /// control leaves in the slot is copied back into the caller's variable. The caller must
        /// pass a variable, not a literal.
        /// </summary>
        [DispId(0xc0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern bool SetTextVariableBSTR([MarshalAs(UnmanagedType.BStr)] string name, [MarshalAs(UnmanagedType.BStr), In, Out] ref string data);
        [DispId(0xc1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool MemoryClear();
        /// <summary>
        /// id is a short, the same type the Create and LoadObject members use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc2)]
        public virtual extern bool MemoryObjectDelete(short id);
        /// <summary>
        /// pictureOn and pictureOff are shorts, so they carry numbers rather than picture objects.
        /// LoadObjectPicture, by contrast, passes a StdPicture.
        /// </summary>
        [DispId(0xc3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short CreatePictureButton(short x, short y, short width, short height, short pictureOn, short pictureOff, short tag);
        /// <summary>
        /// This adds group and selected to the parameters of CreatePictureButton, in the same
        /// trailing position the captioned Create members use.
        /// </summary>
        [DispId(0xc4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short CreatePictureSwitch(short x, short y, short width, short height, short pictureOn, short pictureOff, short tag, short group, short selected);
        [DispId(0xc5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetInTimeout();
        [DispId(0xc6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short GetOutTimeout();
        /// <summary>
        /// One bool turns pass-through on or off. The related handshaking setting is the
        /// PortPassThroughHandshaking property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc7)]
        public virtual extern bool PortPassThroughEnable(bool passThroughEnable);
        /// <summary>
        /// textPIN is an in/out BSTR: the caller's variable is replaced by the string the control
        /// returns. The method result is a SigBoxPINresultCodes value, which is marshaled as its
        /// underlying integer like the other enum parameters in this class.
        /// </summary>
        [DispId(0xc8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern SigBoxPINresultCodes GetDUKPTtextPIN([MarshalAs(UnmanagedType.BStr)] string prompt, [MarshalAs(UnmanagedType.BStr)] string accountNumber, [MarshalAs(UnmanagedType.BStr), In, Out] ref string textPIN, short timeout);
        /// <summary>
        /// Here textPIN is the fifth parameter and timeout the last, after sessionKey and
        /// masterKeyID. Arguments for this method and GetDUKPTtextPIN cannot be passed in the same
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xc9)]
        public virtual extern SigBoxPINresultCodes GetMasterSessionTextPIN([MarshalAs(UnmanagedType.BStr)] string prompt, [MarshalAs(UnmanagedType.BStr)] string accountNumber, [MarshalAs(UnmanagedType.BStr)] string sessionKey, short masterKeyID, [MarshalAs(UnmanagedType.BStr), In, Out] ref string textPIN, short timeout);
        /// <summary>
        /// Both keySerialNumber and binaryPIN are in/out BSTRs, so one call can overwrite two
        /// caller variables.
        /// </summary>
        [DispId(0xca), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern SigBoxPINresultCodes GetDUKPTbinaryPIN([MarshalAs(UnmanagedType.BStr)] string prompt, [MarshalAs(UnmanagedType.BStr)] string accountNumber, [MarshalAs(UnmanagedType.BStr), In, Out] ref string keySerialNumber, [MarshalAs(UnmanagedType.BStr), In, Out] ref string binaryPIN, short timeout);
        /// <summary>
        /// binaryPIN is the only in/out parameter here. The result is again a SigBoxPINresultCodes
        /// value.
        /// </summary>
        [DispId(0xcb), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern SigBoxPINresultCodes GetMasterSessionBinaryPIN([MarshalAs(UnmanagedType.BStr)] string prompt, [MarshalAs(UnmanagedType.BStr)] string accountNumber, [MarshalAs(UnmanagedType.BStr)] string sessionKey, short masterKeyID, [MarshalAs(UnmanagedType.BStr), In, Out] ref string binaryPIN, short timeout);
        /// <summary>
        /// PortRelease returns nothing, so from this wrapper its outcome can only be observed
        /// through later calls such as PortReclaim, which does return a bool.
        /// </summary>
        [DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PortRelease();
        /// <summary>
        /// PortReclaim has its own DispId, 0xcd, next to PortRelease at 0xcc.
        /// </summary>
        [DispId(0xcd), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool PortReclaim();
        /// <summary>
        /// The smart-card members return short codes rather than bool.
        /// </summary>
        [DispId(0xce), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short SmartCardDisconnect();
        [DispId(0xcf), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short SmartCardReset();
        /// <summary>
        /// ReaderType and CardType are by-value BSTRs, so they are passed in only.
        /// </summary>
        [DispId(0xd0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short SmartCardConnect([MarshalAs(UnmanagedType.BStr)] string ReaderType, [MarshalAs(UnmanagedType.BStr)] string CardType);
        /// <summary>
        /// data and Result are both passed by reference in both directions, so the caller's values
        /// for either may be replaced after the call. The same applies to SmartCardReceive below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd1)]
        public virtual extern short SmartCardSend([MarshalAs(UnmanagedType.BStr), In, Out] ref string data, [MarshalAs(UnmanagedType.BStr), In, Out] ref string Result);
        /// <summary>
        /// This has the same two ref BSTR parameters as SmartCardSend, at DispId 210.
        /// </summary>
        [DispId(210), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short SmartCardReceive([MarshalAs(UnmanagedType.BStr), In, Out] ref string data, [MarshalAs(UnmanagedType.BStr), In, Out] ref string Result);
        /// <summary>
        /// SaveAsBSTR hands its data back through ref Result and reports with a bool. SaveAsVariant
        /// does the same with a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd3)]
        public virtual extern bool SaveAsBSTR([MarshalAs(UnmanagedType.BStr), In, Out] ref string Result, SigBoxMemoryFormat Format);
        /// <summary>
        /// The input is a by-value BSTR.
        /// </summary>
        [DispId(0xd4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool LoadMemBase64([MarshalAs(UnmanagedType.BStr)] string inBase64);
        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a COM VARIANT. The managed
        /// value's type decides the VARIANT type that the control receives.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd5)]
        public virtual extern bool LoadVariant([MarshalAs(UnmanagedType.Struct)] object inSignature);
        /// <summary>
        /// The VARIANT travels in both directions. On return, the caller's object reference is
        /// replaced by the managed form of the VARIANT the control produced.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd6)]
        public virtual extern bool SaveAsVariant([MarshalAs(UnmanagedType.Struct), In, Out] ref object Result, SigBoxMemoryFormat Format);
        /// <summary>
        /// The type of the managed value sets the VARIANT type. A string goes as VT_BSTR, an int as
        /// VT_I4, and a byte[] as a SAFEARRAY of VT_UI1.
        /// </summary>
        [DispId(0xd7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool LoadVariantBase64([MarshalAs(UnmanagedType.Struct)] object inBase64);
        /// <summary>
        /// DispId -552 is the standard COM dispatch identifier for an About box, so this member
        /// follows the stock control convention rather than the 100-and-up numbering used by the
        /// other members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-552)]
        public virtual extern void AboutBox();
        // Members the control wrapper calls, with the DispIds it gives.
        [DispId(-520)] public virtual extern SigBoxLib.SigBoxAppearance Appearance { get; set; }
        /// <summary>
        /// Each property declares a getter and a setter. In COM both go through the same DispId, as
        /// a property get and a property put.
        /// </summary>
        [DispId(18)] public virtual extern bool AutoInking { get; set; }
        /// <summary>
        /// -501 is the standard COM DispId for BackColor. The color is a 32-bit value, hence uint.
        /// In the common COLORREF layout red sits in the low byte, so 0x000000FF is red.
        /// </summary>
        [DispId(-501)] public virtual extern uint BackColor { get; set; }
        [DispId(15)] public virtual extern SigBoxLib.SigBoxBaudRate BaudRate { get; set; }
        [DispId(16)] public virtual extern SigBoxLib.SigBoxBitmapStyle BitmapStyle { get; set; }
        /// <summary>
        /// -504 is the standard COM DispId for BorderStyle, and the value is marshaled as the
        /// underlying integer of SigBoxBorderStyle.
        /// </summary>
        [DispId(-504)] public virtual extern SigBoxLib.SigBoxBorderStyle BorderStyle { get; set; }
        [DispId(27)] public virtual extern bool ButtonSound { get; set; }
        [DispId(26)] public virtual extern bool CaptureSignature { get; set; }
        /// <summary>
        /// ConnectToPad, ConnectingToPad and ConnectedToPad are three different properties with
        /// DispIds 12, 68 and 69 and two different types.
        /// </summary>
        [DispId(12)] public virtual extern SigBoxLib.SigBoxConnectToPad ConnectToPad { get; set; }
        [DispId(69)] public virtual extern bool ConnectedToPad { get; set; }
        [DispId(68)] public virtual extern bool ConnectingToPad { get; set; }
        [DispId(33)] public virtual extern bool ConnectionChecking { get; set; }
        /// <summary>
        /// Retries and timeout are shorts, so each is limited to 32767.
        /// </summary>
        [DispId(34)] public virtual extern short ConnectionRetries { get; set; }
        [DispId(75)] public virtual extern short ConnectionTimeout { get; set; }
        /// <summary>
        /// A string property without MarshalAs uses the COM default, BSTR, the same as the explicit
        /// BStr parameters.
        /// </summary>
        [DispId(38)] public virtual extern string DebugFileName { get; set; }
        [DispId(37)] public virtual extern SigBoxLib.SigBoxDebugMode DebugMode { get; set; }
        [DispId(13)] public virtual extern SigBoxLib.SigBoxDefaultDevice DefaultDevice { get; set; }
        [DispId(65)] public virtual extern string DeviceName { get; set; }
        [DispId(72)] public virtual extern string DeviceRomVersion { get; set; }
        /// <summary>
        /// -514 and -513 are the standard COM DispIds for Enabled and ForeColor.
        /// </summary>
        [DispId(-514)] public virtual extern bool Enabled { get; set; }
        [DispId(-513)] public virtual extern uint ForeColor { get; set; }
        [DispId(66)] public virtual extern short LcdClearTimeout { get; set; }
        [DispId(35)] public virtual extern short LcdScreenSaverTimeout { get; set; }
        [DispId(3)] public virtual extern SigBoxLib.SigBoxLightMode LightMode { get; set; }
        [DispId(4)] public virtual extern SigBoxLib.SigBoxLineStyle LineStyle { get; set; }
        [DispId(5)] public virtual extern short LineWidth { get; set; }
        [DispId(22)] public virtual extern bool MagCardEnabled { get; set; }
        [DispId(98)] public virtual extern short MagCardMode { get; set; }
        /// <summary>
        /// MagCardTimeout is an int, while the other timeouts here are shorts.
        /// </summary>
        [DispId(21)] public virtual extern int MagCardTimeout { get; set; }
        /// <summary>
        /// The three track strings sit at DispIds 23, 24 and 25.
        /// </summary>
        [DispId(23)] public virtual extern string MagCardTrack1 { get; set; }
        [DispId(24)] public virtual extern string MagCardTrack2 { get; set; }
        [DispId(25)] public virtual extern string MagCardTrack3 { get; set; }
        /// <summary>
        /// MemoryFree is an int, unlike most of the numeric properties, which are shorts.
        /// </summary>
        [DispId(71)] public virtual extern int MemoryFree { get; set; }
        [DispId(67)] public virtual extern short Model { get; set; }
        /// <summary>
        /// The output size, DPI and scale properties are shorts at DispIds 28 to 31 and 6.
        /// </summary>
        [DispId(30)] public virtual extern short OutHorzDPI { get; set; }
        [DispId(28)] public virtual extern short OutHorzSize { get; set; }
        [DispId(6)] public virtual extern short OutScale { get; set; }
        [DispId(31)] public virtual extern short OutVertDPI { get; set; }
        [DispId(29)] public virtual extern short OutVertSize { get; set; }
        [DispId(64)] public virtual extern string Password { get; set; }
        [DispId(40)] public virtual extern short PenIdleTime { get; set; }
        /// <summary>
        /// Picture is typed as stdole.StdPicture, the same type the picture parameters use.
        /// </summary>
        [DispId(70)] public virtual extern stdole.StdPicture Picture { get; set; }
        [DispId(7)] public virtual extern short Port { get; set; }
        [DispId(99)] public virtual extern int PortHandle { get; set; }
        [DispId(39)] public virtual extern SigBoxLib.SigBoxHandshaking PortPassThroughHandshaking { get; set; }
        /// <summary>
        /// Ports is a separate property from Port, with DispIds 36 and 7.
        /// </summary>
        [DispId(36)] public virtual extern short Ports { get; set; }
        /// <summary>
        /// PromptText and TitleText hold DispIds 2 and 1.
        /// </summary>
        [DispId(2)] public virtual extern string PromptText { get; set; }
        [DispId(17)] public virtual extern SigBoxLib.SigBoxRecordMode RecordMode { get; set; }
        [DispId(8)] public virtual extern SigBoxLib.SigBoxScalingMode ScalingMode { get; set; }
        [DispId(14)] public virtual extern bool ShrinkWrap { get; set; }
        [DispId(74)] public virtual extern string SigBoxVersion { get; set; }
        [DispId(9)] public virtual extern bool SigLine { get; set; }
        [DispId(32)] public virtual extern short Smoothing { get; set; }
        [DispId(20)] public virtual extern bool Sound { get; set; }
        [DispId(42)] public virtual extern short SyncInTimeout { get; set; }
        [DispId(41)] public virtual extern short SyncOutTimeout { get; set; }
        [DispId(19)] public virtual extern SigBoxLib.SigBoxTextFont TextFont { get; set; }
        [DispId(73)] public virtual extern SigBoxLib.SigBoxPriority ThreadPriority { get; set; }
        [DispId(1)] public virtual extern string TitleText { get; set; }
        [DispId(10)] public virtual extern bool Transparent { get; set; }
        [DispId(11)] public virtual extern bool UpdatePadScreen { get; set; }
        /// <summary>
        /// -515 is the standard COM DispId for hWnd, and the value is a 32-bit int.
        /// </summary>
        [DispId(-515)] public virtual extern int hWnd { get; set; }
        /// <summary>
        /// These shorts hold DispIds 43 to 63 in name order, so the suffix n maps to 38 + n:
        /// xFillerProperty05 is 43 and xFillerProperty25 is 63.
        /// </summary>
        [DispId(43)] public virtual extern short xFillerProperty05 { get; set; }
        [DispId(44)] public virtual extern short xFillerProperty06 { get; set; }
        [DispId(45)] public virtual extern short xFillerProperty07 { get; set; }
        [DispId(46)] public virtual extern short xFillerProperty08 { get; set; }
        [DispId(47)] public virtual extern short xFillerProperty09 { get; set; }
        [DispId(48)] public virtual extern short xFillerProperty10 { get; set; }
        [DispId(49)] public virtual extern short xFillerProperty11 { get; set; }
        [DispId(50)] public virtual extern short xFillerProperty12 { get; set; }
        [DispId(51)] public virtual extern short xFillerProperty13 { get; set; }
        [DispId(52)] public virtual extern short xFillerProperty14 { get; set; }
        [DispId(53)] public virtual extern short xFillerProperty15 { get; set; }
        [DispId(54)] public virtual extern short xFillerProperty16 { get; set; }
        [DispId(55)] public virtual extern short xFillerProperty17 { get; set; }
        [DispId(56)] public virtual extern short xFillerProperty18 { get; set; }
        [DispId(57)] public virtual extern short xFillerProperty19 { get; set; }
        [DispId(58)] public virtual extern short xFillerProperty20 { get; set; }
        [DispId(59)] public virtual extern short xFillerProperty21 { get; set; }
        [DispId(60)] public virtual extern short xFillerProperty22 { get; set; }
        [DispId(61)] public virtual extern short xFillerProperty23 { get; set; }
        [DispId(62)] public virtual extern short xFillerProperty24 { get; set; }
        [DispId(63)] public virtual extern short xFillerProperty25 { get; set; }
        /// <summary>
        /// Here the suffix n maps to 75 + n: Ex01 is 76 and Ex22 is 97. Together with MagCardMode
        /// at 98 and PortHandle at 99, every DispId from 1 to 99 is used once.
        /// </summary>
        [DispId(76)] public virtual extern short xFillerPropertyEx01 { get; set; }
        [DispId(77)] public virtual extern short xFillerPropertyEx02 { get; set; }
        [DispId(78)] public virtual extern short xFillerPropertyEx03 { get; set; }
        [DispId(79)] public virtual extern short xFillerPropertyEx04 { get; set; }
        [DispId(80)] public virtual extern short xFillerPropertyEx05 { get; set; }
        [DispId(81)] public virtual extern short xFillerPropertyEx06 { get; set; }
        [DispId(82)] public virtual extern short xFillerPropertyEx07 { get; set; }
        [DispId(83)] public virtual extern short xFillerPropertyEx08 { get; set; }
        [DispId(84)] public virtual extern short xFillerPropertyEx09 { get; set; }
        [DispId(85)] public virtual extern short xFillerPropertyEx10 { get; set; }
        [DispId(86)] public virtual extern short xFillerPropertyEx11 { get; set; }
        [DispId(87)] public virtual extern short xFillerPropertyEx12 { get; set; }
        [DispId(88)] public virtual extern short xFillerPropertyEx13 { get; set; }
        [DispId(89)] public virtual extern short xFillerPropertyEx14 { get; set; }
        [DispId(90)] public virtual extern short xFillerPropertyEx15 { get; set; }
        [DispId(91)] public virtual extern short xFillerPropertyEx16 { get; set; }
        [DispId(92)] public virtual extern short xFillerPropertyEx17 { get; set; }
        [DispId(93)] public virtual extern short xFillerPropertyEx18 { get; set; }
        [DispId(94)] public virtual extern short xFillerPropertyEx19 { get; set; }
        [DispId(95)] public virtual extern short xFillerPropertyEx20 { get; set; }
        [DispId(96)] public virtual extern short xFillerPropertyEx21 { get; set; }
        /// <summary>
        /// Property DispIds stop at 99 and method DispIds start at 100, so the two ranges do not
        /// overlap.
        /// </summary>
        [DispId(97)] public virtual extern short xFillerPropertyEx22 { get; set; }
    }
}
