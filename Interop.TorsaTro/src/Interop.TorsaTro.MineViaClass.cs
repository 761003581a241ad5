/*
 * Wraps a COM object so managed code can drive it: constructing MineViaClass makes the runtime
 * create that object from the class id in the Guid attribute. Every member is extern, so each
 * method call, property access and event subscription is forwarded to the COM object through the
 * interfaces the class lists. Events come from the _MineViaEvents source interface and are reached
 * through _MineViaEvents_Event. Strings cross the boundary as BSTRs and object parameters as
 * VARIANTs, while handles, device contexts and memory blocks travel as plain 32-bit ints. The
 * class keeps no managed state; all state lives in the COM object.
 */
using System;
using System.Runtime.InteropServices;
using stdole;

namespace TorsaTro
{
    /// <summary>
    /// The Guid is the class id the runtime uses to create the COM object when `new MineViaClass()`
    /// runs. ClassInterfaceType.None stops the runtime from generating a class interface, so other
    /// COM clients reach these members only through IMineVia, MineVia and _MineViaEvents_Event. The
    /// ComSourceInterfaces string is a list of names separated by null characters and closed by two
    /// of them. Here it holds one name, "TorsaTro._MineViaEvents", followed by "\0\0". A second
    /// source interface would have to be inserted before the closing pair.
    /// </summary>
    [Guid("00140600-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("TorsaTro._MineViaEvents\0\0")]
    [ComImport]
    public class MineViaClass : IMineVia, MineVia, _MineViaEvents_Event
    {
        /// <summary>
        /// Each event is extern, so adding or removing a handler is carried out by the runtime
        /// through _MineViaEvents_Event, not by managed code. A handler runs only when the COM
        /// object raises the matching member of its source interface, and nothing in this class
        /// raises any of them.
        /// </summary>
        public virtual extern event _MineViaEvents_VectorVerticesEventHandler VectorVertices;
        public virtual extern event _MineViaEvents_ResizeEventHandler Resize;
        public virtual extern event _MineViaEvents_ClickEventHandler Click;
        public virtual extern event _MineViaEvents_DblClickEventHandler DblClick;
        public virtual extern event _MineViaEvents_KeyDownEventHandler KeyDown;
        public virtual extern event _MineViaEvents_KeyPressEventHandler KeyPress;
        public virtual extern event _MineViaEvents_KeyUpEventHandler KeyUp;
        public virtual extern event _MineViaEvents_MouseMoveEventHandler MouseMove;
        public virtual extern event _MineViaEvents_MouseDownEventHandler MouseDown;
        public virtual extern event _MineViaEvents_MouseUpEventHandler MouseUp;
        public virtual extern event _MineViaEvents_VectorObjectsEventHandler VectorObjects;
        public virtual extern event _MineViaEvents_ReadyStateChangeEventHandler ReadyStateChange;
        public virtual extern event _MineViaEvents_VectorLayersEventHandler VectorLayers;
        public virtual extern event _MineViaEvents_VectorContainerEventHandler VectorContainer;
        /// <summary>
        /// The event is called VectorEventEvent, not VectorEvent, because the class also declares a
        /// VectorEvent method. C# does not allow an event and a method with the same name in one
        /// type.
        /// </summary>
        public virtual extern event _MineViaEvents_VectorEventEventHandler VectorEventEvent;
        public virtual extern event _MineViaEvents_VectorGroupsEventHandler VectorGroups;
        public virtual extern event _MineViaEvents_HelpEventHandler Help;
        public virtual extern event _MineViaEvents_FontMapperEventHandler FontMapper;
        /// <summary>
        /// The DispId on each member lets late-bound IDispatch callers reach it by number. The ids
        /// are not contiguous (7, 8, 23, 24, 26 ...), so a newly added member needs the id the COM
        /// object actually uses, not the next free number. pszKey is passed in as a BSTR that the
        /// marshaler allocates for the call and frees afterwards.
        /// </summary>
        [DispId(7)]
        public virtual extern void UnlockSupport(short iType, [MarshalAs(UnmanagedType.BStr)] string pszKey);
        [DispId(8)]
        public virtual extern int IsSupportLocked(short iType);
        /// <summary>
        /// Load and Save return the COM result as a short, unchanged. Any failure reported that way
        /// has to be checked by the caller, because nothing here turns it into an exception.
        /// </summary>
        [DispId(23)]
        public virtual extern short Load([MarshalAs(UnmanagedType.BStr), In] string pszFilename);
        [DispId(24)]
        public virtual extern short Save([MarshalAs(UnmanagedType.BStr), In] string pszFilename, [In] short nFormat);
        /// <summary>
        /// A bool in a COM interface marshals by default as VARIANT_BOOL, where true is -1. The
        /// runtime maps any nonzero value to true, so callers see an ordinary bool.
        /// </summary>
        [DispId(26)]
        public virtual extern bool Is3D();
        [DispId(27)]
        public virtual extern short EnumVertices([In] short nFlag);
        /// <summary>
        /// The rectangle is given as four edges, and the result is a raw 32-bit int.
        /// ConvertFromEMFHandle takes the same type, so a value from this method can be handed to
        /// it without conversion.
        /// </summary>
        [DispId(29)]
        public virtual extern int ConvertToEMFHandle([In] int lLeft, [In] int lTop, [In] int lRight, [In] int lBottom, [In] int nDPI);
        /// <summary>
        /// ComAliasName only records the original type name for tooling and does not change
        /// marshaling. The returned interface pointer arrives as a runtime-callable wrapper, or as
        /// null if the COM side returns a null pointer.
        /// </summary>
        [DispId(30)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [return: ComAliasName("stdole.IPictureDisp")]
        public virtual extern IPictureDisp ConvertToEMFPicture([In] int lLeft, [In] int lTop, [In] int lRight, [In] int lBottom, [In] int nDPI);
        [DispId(31)]
        public virtual extern short ConvertFromEMFHandle([In] int hEMF);
        /// <summary>
        /// The managed IPictureDisp is passed by its interface pointer. A picture obtained from
        /// ConvertToEMFPicture can therefore be given back here as it is.
        /// </summary>
        [DispId(32)]
        public virtual extern short ConvertFromEMFPicture([MarshalAs(UnmanagedType.Interface), In, ComAliasName("stdole.IPictureDisp")] IPictureDisp pEMFPicture);
        [DispId(33)]
        public virtual extern int ConvertToWMFHandle([In] int lLeft, [In] int lTop, [In] int lRight, [In] int lBottom, [In] int nDPI);
        [DispId(34)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [return: ComAliasName("stdole.IPictureDisp")]
        public virtual extern IPictureDisp ConvertToWMFPicture([In] int lLeft, [In] int lTop, [In] int lRight, [In] int lBottom, [In] int nDPI);
        [DispId(35)]
        public virtual extern short ConvertFromWMFHandle([In] int hWMF);
        [DispId(36)]
        public virtual extern short ConvertFromWMFPicture([MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp"), In] IPictureDisp pWMFPicture);
        [DispId(40)]
        public virtual extern short SetTranslation([In] double fTranslationX, [In] double fTranslationY, [In] double fTranslationZ, [In] short nFlag);
        /// <summary>
        /// SetRotation and SetScaling take the same origin triple plus bUseOrigin. Both bools cross
        /// as VARIANT_BOOL, and the short result comes back unchanged.
        /// </summary>
        [DispId(44)]
        public virtual extern short SetRotation([In] double fRotationX, [In] double fRotationY, [In] double fRotationZ, [In] double fOriginX, [In] double fOriginY, [In] double fOriginZ, [In] bool bUseOrigin, [In] short nFlag);
        [DispId(48)]
        public virtual extern short SetScaling([In] double fScalingX, [In] double fScalingY, [In] double fScalingZ, [In] double fOriginX, [In] double fOriginY, [In] double fOriginZ, [In] bool bUseOrigin, [In] short nFlag);
        [DispId(49)]
        public virtual extern void ForceRepaint();
        [DispId(50)]
        public virtual extern short Realize([In] int Bitmap, [In] bool bEraseBkgnd);
        [DispId(51)]
        public virtual extern bool HitTest([In] double X, [In] double Y);
        [DispId(53)]
        public virtual extern void Reset([In] int nFlag);
        [DispId(54)]
        public virtual extern void Free();
        [DispId(55)]
        public virtual extern void SelectAllObjects([In] bool bSelected);
        [DispId(56)]
        public virtual extern bool IsAnObjectSelected();
        [DispId(57)]
        public virtual extern short EnumObjects([In] short nFlag);
        [DispId(58)]
        public virtual extern short DeleteObjects([In] short nFlag);
        [DispId(65)]
        public virtual extern short GetObjectsParallelogram([In] short nFlag);
        [DispId(70)]
        public virtual extern short GetObjectsRect([In] short nFlag);
        [DispId(74)]
        public virtual extern short ShowRotateDlg([In] int uFlags);
        [DispId(80)]
        public virtual extern short ShowScaleDlg([In] int uFlags);
        [DispId(84)]
        public virtual extern short ShowTranslateDlg([In] int uFlags);
        [DispId(88)]
        public virtual extern short ShowCameraDlg([In] int uFlags);
        /// <summary>
        /// The memory block is described only by an int handle and an int size, so the caller must
        /// keep the two consistent. The marshaler makes no check between them.
        /// </summary>
        [DispId(93)]
        public virtual extern short LoadMemory([In] int hMem, [In] int lSize);
        /// <summary>
        /// Both ref ints are [In, Out]: their values are sent on entry and the caller's variables
        /// are overwritten with whatever the object writes. For example, `int h = 0, size = 0;
        /// SaveMemory(ref h, fmt, ref size);` leaves h and size holding the object's values once
        /// the call returns.
        /// </summary>
        [DispId(94)]
        public virtual extern short SaveMemory([In, Out] ref int phMem, [In] short nFormat, [In, Out] ref int plSize);
        /// <summary>
        /// A ref object marshals as a pointer to a VARIANT. A managed array is sent as a SAFEARRAY
        /// inside it, and because the VARIANT is passed by reference, the caller's variable may
        /// hold a different object after the call.
        /// </summary>
        [DispId(95)]
        public virtual extern short LoadArray([In, MarshalAs(UnmanagedType.Struct)] ref object pvMem, [In] int lSize);
        /// <summary>
        /// The VARIANT result is converted to a managed object. If it holds a SAFEARRAY, the
        /// runtime turns it into a managed array.
        /// </summary>
        [DispId(96)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SaveArray([In] short nFormat);
        /// <summary>
        /// ArraySize receives its argument by reference as a VARIANT, just as LoadArray and
        /// FeedLoad do. The same variable can therefore be passed to all three.
        /// </summary>
        [DispId(97)]
        public virtual extern int ArraySize([In, MarshalAs(UnmanagedType.Struct)] ref object pvMem);
        [DispId(101)]
        public virtual extern short StartFeedLoad();
        [DispId(102)]
        public virtual extern short StopFeedLoad();
        [DispId(103)]
        public virtual extern short FeedLoad([In, MarshalAs(UnmanagedType.Struct)] ref object pvMem, [In] int lSize);
        /// <summary>
        /// LogicalToPhysical takes three coordinates, whereas PhysicalToLogical takes only two (X
        /// and Y). Code converting a point back and forth must supply the Z value itself.
        /// </summary>
        [DispId(104)]
        public virtual extern short LogicalToPhysical([In] double fLogX, [In] double fLogY, [In] double fLogZ);
        [DispId(107)]
        public virtual extern short ApplyTransformation();
        /// <summary>
        /// The returned BSTR is copied into a managed string, and the marshaler then frees the
        /// native BSTR. The caller owns only the managed copy.
        /// </summary>
        [DispId(108)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDlgString([In] int nString);
        [DispId(109)]
        public virtual extern short SetDlgString([In] int nString, [MarshalAs(UnmanagedType.BStr)] string pszString);
        [DispId(119)]
        public virtual extern short Empty();
        [DispId(120)]
        public virtual extern bool IsEmpty();
        [DispId(135)]
        public virtual extern bool ClipboardReady();
        [DispId(136)]
        public virtual extern short Copy([In] int nFlags);
        [DispId(137)]
        public virtual extern short Paste([In] int nFlags);
        /// <summary>
        /// AddLayer returns a short rather than the new layer. Its two bools cross as VARIANT_BOOL.
        /// </summary>
        [DispId(138)]
        public virtual extern short AddLayer([MarshalAs(UnmanagedType.BStr), In] string pszName, [In] bool bVisible, [In] bool bLocked, [In] int nUserTag, [In] int nFlags);
        /// <summary>
        /// GetLayerByName, GetLayerByIndex and GetActiveLayer return interface pointers wrapped by
        /// the runtime. A null pointer from the COM side becomes null here, so callers must check
        /// the result before use.
        /// </summary>
        [DispId(140)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MineViaLayer GetLayerByName([MarshalAs(UnmanagedType.BStr), In] string pszName);
        [DispId(141)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MineViaLayer GetLayerByIndex([In] int nIndex);
        [DispId(142)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MineViaLayer GetActiveLayer();
        /// <summary>
        /// hVectorSrc is a plain int with the same type as the Vector property. An int read from
        /// another instance's Vector can be passed here as it is.
        /// </summary>
        [DispId(143)]
        public virtual extern short CopyLayer([In] int nLayerDstIndex, [In] int hVectorSrc, [In] int nLayerSrcIndex, [In] short nFlags);
        [DispId(144)]
        public virtual extern short EnumLayers();
        /// <summary>
        /// The enum argument is marshaled as its underlying integer value. The result is a wrapped
        /// interface, or null if the COM side returns none.
        /// </summary>
        [DispId(145)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MineViaObject AddNewObject([In] tagVectorObjectType ObjectType);
        [DispId(146)]
        public virtual extern short CopyObject([In] int hObjectSrc, [In] int hVectorSrc, [In] int nLayerDstIndex);
        [DispId(153)]
        public virtual extern short ExplodeObjects([In] int nFlag);
        /// <summary>
        /// This method takes a position plus a width and a height, while ZoomRect takes four edges.
        /// For example, a 10 by 5 area at (2, 3) is passed here as (2, 3, 10, 5) but to ZoomRect as
        /// (2, 3, 12, 8).
        /// </summary>
        [DispId(154)]
        public virtual extern bool IsObjectsInsideRect([In] double fLeft, [In] double fTop, [In] double fWidth, [In] double fHeight, [In] short nFlag);
        /// <summary>
        /// The region is given by two 3D corner points rather than by a position and a size, unlike
        /// IsObjectsInsideRect.
        /// </summary>
        [DispId(155)]
        public virtual extern bool IsObjectsInsideParallelogram([In] double x1, [In] double y1, [In] double z1, [In] double x2, [In] double y2, [In] double z2, [In] short nFlag);
        [DispId(165)]
        public virtual extern short ShowRenderDlg([In] int uFlags);
        [DispId(167)]
        public virtual extern short ShowViewModeDlg([In] int uFlags);
        [DispId(170)]
        public virtual extern short ShowHitTestDlg([In] int uFlags);
        [DispId(171)]
        public virtual extern short ShowEditAllLayersDlg([In] int uFlags);
        [DispId(177)]
        public virtual extern short ShowNewLayerDlg([In] int uFlags);
        [DispId(179)]
        public virtual extern short ShowEditLayerDlg([In] int nLayerIndex);
        /// <summary>
        /// ShowNewObjectDlg pairs the same object-type enum that AddNewObject uses with an int
        /// layer index. The enum reaches the COM side as its underlying integer.
        /// </summary>
        [DispId(180)]
        public virtual extern short ShowNewObjectDlg([In] tagVectorObjectType ObjectType, [In] int nLayerIndex);
        [DispId(181)]
        public virtual extern short ShowEditObjectDlg([In] int hObject);
        [DispId(187)]
        public virtual extern short PhysicalToLogical([In] double fPhyX, [In] double fPhyY);
        [DispId(193)]
        public virtual extern bool CanUndo();
        [DispId(194)]
        public virtual extern bool CanRedo();
        [DispId(195)]
        public virtual extern short Undo([In] int nFlags);
        [DispId(196)]
        public virtual extern short Redo([In] int nFlags);
        [DispId(198)]
        public virtual extern short AutoCut([In] int nFlags);
        [DispId(199)]
        public virtual extern short AutoCopy([In] int nFlags);
        [DispId(200)]
        public virtual extern short AutoPaste([In] int nFlags);
        [DispId(201)]
        public virtual extern short AutoDelete([In] int nFlags);
        [DispId(202)]
        public virtual extern short AutoRender([In] int nFlags);
        /// <summary>
        /// The selection enum is marshaled as its integer value, alongside the nFlags bits. The
        /// short result comes back unchanged.
        /// </summary>
        [DispId(203)]
        public virtual extern short AutoSelect([In] tagVectorAutomationSelType Selection, [In] int nFlags);
        [DispId(208)]
        public virtual extern short AutoEditObject([In] int hObject);
        /// <summary>
        /// A COM property that takes an index appears as a get_ method, because C# allows only
        /// indexers as properties with parameters. get_AutoPointY and get_AutoPointZ take the same
        /// nIndex argument as get_AutoPointX.
        /// </summary>
        [DispId(210)]
        public virtual extern double get_AutoPointY([In] int nIndex);
        [DispId(211)]
        public virtual extern double get_AutoPointZ([In] int nIndex);
        /// <summary>
        /// PrintStart returns a plain int, and PrintEnd takes an int hDC. No conversion is needed
        /// when one value is handed to the other.
        /// </summary>
        [DispId(221)]
        public virtual extern int PrintStart();
        [DispId(222)]
        public virtual extern void PrintEnd([In] int hDC);
        /// <summary>
        /// Render takes a position plus a width and a height, while ConvertToEMFHandle takes right
        /// and bottom edges. For example, a 100 by 50 area at (10, 20) is passed as Render(hdc, 10,
        /// 20, 100, 50) but as ConvertToEMFHandle(10, 20, 110, 70, dpi).
        /// </summary>
        [DispId(223)]
        public virtual extern short Render([In] int hDC, [In] int nLeft, [In] int nTop, [In] int nWidth, [In] int nHeight);
        [DispId(224)]
        public virtual extern short EnableUndo([In] bool bEnable);
        [DispId(225)]
        public virtual extern short AddUndoNode([In] int nFlags);
        /// <summary>
        /// This is the method whose name forces the event to be called VectorEventEvent.
        /// </summary>
        [DispId(226)]
        public virtual extern short VectorEvent([In] short nEvent, [In] short nStatus);
        [DispId(227)]
        public virtual extern short AddGroup([MarshalAs(UnmanagedType.BStr), In] string pszName, [In] int nUserTag, [In] int nFlags);
        [DispId(228)]
        public virtual extern short CopyGroup([In] int nGroupDstIndex, [In] int hVectorSrc, [In] int nGroupSrcIndex, [In] short nFlags);
        /// <summary>
        /// The group lookups behave like the layer lookups: each returns a runtime wrapper for the
        /// interface, or null when the COM side returns no pointer.
        /// </summary>
        [DispId(229)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MineViaGroup GetGroupByName([MarshalAs(UnmanagedType.BStr), In] string pszName);
        [DispId(230)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MineViaGroup GetGroupByIndex([In] int nIndex);
        [DispId(232)]
        public virtual extern short EnumGroups();
        [DispId(233)]
        public virtual extern short ShowEditAllGroupsDlg([In] int uFlags);
        [DispId(236)]
        public virtual extern short ShowNewGroupDlg([In] int uFlags);
        [DispId(237)]
        public virtual extern short ShowEditGroupDlg([In] int nGroupIndex);
        [DispId(238)]
        public virtual extern bool IsAnObjectHidden();
        /// <summary>
        /// ZoomRect takes int edges, while IsObjectsInsideRect takes double coordinates. Values
        /// passed between them need an explicit conversion.
        /// </summary>
        [DispId(239)]
        public virtual extern short ZoomRect([In] int lLeft, [In] int lTop, [In] int lRight, [In] int lBottom);
        [DispId(242)]
        public virtual extern void InvertColors();
        // Members the control wrapper calls, with the DispIds it gives.
        [DispId(52)] public virtual extern uint AmbientColor { get; set; }
        /// <summary>
        /// Each get or set here maps to the property get or put with the same DispId on the COM
        /// object. The properties are sorted by name, not by id, and reordering them does not
        /// change which COM member is reached.
        /// </summary>
        [DispId(246)] public virtual extern int AntiAliasingDim { get; set; }
        [DispId(247)] public virtual extern int AntiAliasingFilter { get; set; }
        [DispId(245)] public virtual extern int AntiAliasingThreshold { get; set; }
        /// <summary>
        /// Negative DispIds fall in the range COM reserves for standard stock properties.
        /// Appearance, BackColor, BorderStyle, MousePointer, MouseIcon and Window use that range
        /// rather than the object's own numbering.
        /// </summary>
        [DispId(-520)] public virtual extern int Appearance { get; set; }
        /// <summary>
        /// Reading AutoContainer returns a runtime wrapper around the COM interface. It has no
        /// setter, so it can only be read.
        /// </summary>
        [DispId(205)] public virtual extern TorsaTro.LTVectorContainer AutoContainer { get; }
        [DispId(212)] public virtual extern int AutoPointCount { get; }
        [DispId(213)] public virtual extern double AutoRadius { get; }
        [DispId(12)] public virtual extern bool AutoRepaint { get; set; }
        [DispId(98)] public virtual extern bool AutoScroll { get; set; }
        [DispId(214)] public virtual extern double AutoStartAngle { get; }
        /// <summary>
        /// Without a MarshalAs attribute, a string in a COM interface still marshals as a BSTR. The
        /// runtime copies it into a managed string and frees the native one.
        /// </summary>
        [DispId(216)] public virtual extern string AutoString { get; }
        [DispId(220)] public virtual extern int AutoStringHeight { get; }
        [DispId(217)] public virtual extern int AutoStringLeft { get; }
        [DispId(218)] public virtual extern int AutoStringTop { get; }
        [DispId(219)] public virtual extern int AutoStringWidth { get; }
        [DispId(215)] public virtual extern double AutoSweepAngle { get; }
        [DispId(207)] public virtual extern TorsaTro.LTVectorAutomation AutomationProps { get; }
        /// <summary>
        /// BackColor and the other color properties are plain uint values. They are passed to and
        /// from the COM object without conversion.
        /// </summary>
        [DispId(-501)] public virtual extern uint BackColor { get; set; }
        [DispId(9)] public virtual extern bool BackErase { get; set; }
        [DispId(-504)] public virtual extern int BorderStyle { get; set; }
        [DispId(116)] public virtual extern double CameraDistance { get; set; }
        [DispId(185)] public virtual extern double CameraDlgDistance { get; set; }
        [DispId(182)] public virtual extern double CameraDlgLookAtX { get; set; }
        [DispId(183)] public virtual extern double CameraDlgLookAtY { get; set; }
        [DispId(184)] public virtual extern double CameraDlgLookAtZ { get; set; }
        [DispId(86)] public virtual extern double CameraDlgPhi { get; set; }
        [DispId(85)] public virtual extern double CameraDlgTheta { get; set; }
        [DispId(186)] public virtual extern bool CameraDlgUsePerspective { get; set; }
        [DispId(113)] public virtual extern double CameraLookAtX { get; set; }
        [DispId(114)] public virtual extern double CameraLookAtY { get; set; }
        [DispId(115)] public virtual extern double CameraLookAtZ { get; set; }
        [DispId(20)] public virtual extern double CameraPhi { get; set; }
        [DispId(19)] public virtual extern double CameraTheta { get; set; }
        [DispId(117)] public virtual extern bool CameraUsePerspective { get; set; }
        [DispId(243)] public virtual extern int ClipMode { get; set; }
        [DispId(118)] public virtual extern int CopyFlags { get; set; }
        [DispId(28)] public virtual extern TorsaTro.MineViaObject CurrentObject { get; }
        /// <summary>
        /// Setting DlgFont passes the IFontDisp interface pointer to the COM object. Reading it
        /// returns a wrapper.
        /// </summary>
        [DispId(110)] public virtual extern stdole.IFontDisp DlgFont { get; set; }
        [DispId(178)] public virtual extern bool EditLayerDlgActiveLayer { get; set; }
        [DispId(241)] public virtual extern bool EnableDlgHelpButton { get; set; }
        [DispId(248)] public virtual extern bool EnableFontMapper { get; set; }
        [DispId(240)] public virtual extern bool EnableHelp { get; set; }
        [DispId(1)] public virtual extern bool EnableMethodErrors { get; set; }
        [DispId(231)] public virtual extern int GroupCount { get; }
        [DispId(134)] public virtual extern int HitTestDistance { get; set; }
        [DispId(169)] public virtual extern int HitTestDlgDistance { get; set; }
        [DispId(168)] public virtual extern int HitTestDlgFlags { get; set; }
        [DispId(133)] public virtual extern int HitTestFlags { get; set; }
        [DispId(139)] public virtual extern int LayerCount { get; }
        [DispId(121)] public virtual extern bool Locked { get; set; }
        [DispId(188)] public virtual extern double LogicalX { get; }
        [DispId(189)] public virtual extern double LogicalY { get; }
        [DispId(190)] public virtual extern double LogicalZ { get; }
        [DispId(131)] public virtual extern uint MarkerBrushColor { get; set; }
        [DispId(132)] public virtual extern int MarkerBrushHatch { get; set; }
        [DispId(130)] public virtual extern int MarkerBrushStyle { get; set; }
        [DispId(129)] public virtual extern uint MarkerPenColor { get; set; }
        [DispId(127)] public virtual extern int MarkerPenStyle { get; set; }
        [DispId(128)] public virtual extern int MarkerPenWidth { get; set; }
        /// <summary>
        /// MouseIcon carries an IPictureDisp interface pointer, just as the picture methods do. A
        /// picture from ConvertToEMFPicture or ConvertToWMFPicture has the matching type.
        /// </summary>
        [DispId(-522)] public virtual extern stdole.IPictureDisp MouseIcon { get; set; }
        [DispId(-521)] public virtual extern int MousePointer { get; set; }
        [DispId(234)] public virtual extern string NewGroupDlgName { get; set; }
        [DispId(235)] public virtual extern int NewGroupDlgUserTag { get; set; }
        [DispId(176)] public virtual extern bool NewLayerDlgActiveLayer { get; set; }
        [DispId(174)] public virtual extern bool NewLayerDlgLocked { get; set; }
        [DispId(172)] public virtual extern string NewLayerDlgName { get; set; }
        [DispId(175)] public virtual extern int NewLayerDlgUserTag { get; set; }
        [DispId(173)] public virtual extern bool NewLayerDlgVisible { get; set; }
        [DispId(59)] public virtual extern double ObjectParallelogramLeftTopX { get; }
        [DispId(60)] public virtual extern double ObjectParallelogramLeftTopY { get; }
        [DispId(61)] public virtual extern double ObjectParallelogramLeftTopZ { get; }
        [DispId(62)] public virtual extern double ObjectParallelogramRightBottomX { get; }
        [DispId(63)] public virtual extern double ObjectParallelogramRightBottomY { get; }
        [DispId(64)] public virtual extern double ObjectParallelogramRightBottomZ { get; }
        [DispId(69)] public virtual extern double ObjectRectHeight { get; }
        [DispId(66)] public virtual extern double ObjectRectLeft { get; }
        [DispId(67)] public virtual extern double ObjectRectTop { get; }
        [DispId(68)] public virtual extern double ObjectRectWidth { get; }
        [DispId(122)] public virtual extern double OriginX { get; set; }
        [DispId(123)] public virtual extern double OriginY { get; set; }
        [DispId(124)] public virtual extern double OriginZ { get; set; }
        [DispId(99)] public virtual extern int PanX { get; set; }
        [DispId(100)] public virtual extern int PanY { get; set; }
        [DispId(150)] public virtual extern double ParallelogramMaxX { get; set; }
        [DispId(151)] public virtual extern double ParallelogramMaxY { get; set; }
        [DispId(152)] public virtual extern double ParallelogramMaxZ { get; set; }
        [DispId(147)] public virtual extern double ParallelogramMinX { get; set; }
        [DispId(148)] public virtual extern double ParallelogramMinY { get; set; }
        [DispId(149)] public virtual extern double ParallelogramMinZ { get; set; }
        [DispId(105)] public virtual extern double PhysicalX { get; }
        [DispId(106)] public virtual extern double PhysicalY { get; }
        [DispId(10)] public virtual extern short PolygonMode { get; set; }
        [DispId(111)] public virtual extern short PreferredLoadFormat { get; set; }
        [DispId(163)] public virtual extern uint RenderDlgAmbientColor { get; set; }
        [DispId(164)] public virtual extern short RenderDlgPolygonMode { get; set; }
        [DispId(162)] public virtual extern bool RenderDlgUseLights { get; set; }
        [DispId(244)] public virtual extern bool RenderTextAsCurves { get; set; }
        [DispId(156)] public virtual extern double RotationDlgOriginX { get; set; }
        [DispId(157)] public virtual extern double RotationDlgOriginY { get; set; }
        [DispId(158)] public virtual extern double RotationDlgOriginZ { get; set; }
        [DispId(71)] public virtual extern double RotationDlgX { get; set; }
        [DispId(72)] public virtual extern double RotationDlgY { get; set; }
        [DispId(73)] public virtual extern double RotationDlgZ { get; set; }
        [DispId(41)] public virtual extern double RotationX { get; }
        [DispId(42)] public virtual extern double RotationY { get; }
        [DispId(43)] public virtual extern double RotationZ { get; }
        [DispId(159)] public virtual extern double ScaleDlgOriginX { get; set; }
        [DispId(160)] public virtual extern double ScaleDlgOriginY { get; set; }
        [DispId(161)] public virtual extern double ScaleDlgOriginZ { get; set; }
        [DispId(77)] public virtual extern double ScaleDlgX { get; set; }
        [DispId(78)] public virtual extern double ScaleDlgY { get; set; }
        [DispId(79)] public virtual extern double ScaleDlgZ { get; set; }
        [DispId(45)] public virtual extern double ScalingX { get; }
        [DispId(46)] public virtual extern double ScalingY { get; }
        [DispId(47)] public virtual extern double ScalingZ { get; }
        [DispId(22)] public virtual extern bool StopEnum { get; set; }
        [DispId(249)] public virtual extern stdole.IFontDisp SubstitutedFont { get; set; }
        /// <summary>
        /// An object-typed property marshals as a VARIANT. Assigning a COM wrapper passes its
        /// interface, and a managed value is converted to the matching VARIANT type.
        /// </summary>
        [DispId(204)] public virtual extern object ToolbarControl { get; set; }
        [DispId(81)] public virtual extern double TranslateDlgX { get; set; }
        [DispId(82)] public virtual extern double TranslateDlgY { get; set; }
        [DispId(83)] public virtual extern double TranslateDlgZ { get; set; }
        [DispId(37)] public virtual extern double TranslationX { get; }
        [DispId(38)] public virtual extern double TranslationY { get; }
        [DispId(39)] public virtual extern double TranslationZ { get; }
        [DispId(192)] public virtual extern int UndoLevel { get; set; }
        [DispId(76)] public virtual extern bool UseDoubleBuffer { get; set; }
        [DispId(14)] public virtual extern bool UseLights { get; set; }
        /// <summary>
        /// Vector is a plain int, the same type as the hVectorSrc parameters of CopyLayer,
        /// CopyObject and CopyGroup.
        /// </summary>
        [DispId(25)] public virtual extern int Vector { get; set; }
        [DispId(112)] public virtual extern string VectorDataPath { get; set; }
        [DispId(11)] public virtual extern short VectorEngine { get; set; }
        /// <summary>
        /// The enum is read and written as its underlying integer. A value the COM object returns
        /// that has no named constant still comes through as a cast number.
        /// </summary>
        [DispId(206)] public virtual extern TorsaTro.tagVectorUserModeConstants VectorUserMode { get; set; }
        [DispId(75)] public virtual extern short VertexBindMode { get; set; }
        [DispId(13)] public virtual extern short ViewMode { get; set; }
        [DispId(166)] public virtual extern short ViewModeDlgViewMode { get; set; }
        [DispId(18)] public virtual extern double ViewportHeight { get; set; }
        [DispId(15)] public virtual extern double ViewportLeft { get; set; }
        [DispId(16)] public virtual extern double ViewportTop { get; set; }
        [DispId(17)] public virtual extern double ViewportWidth { get; set; }
        /// <summary>
        /// Window is a read-only int, so on the managed side it is only a number.
        /// </summary>
        [DispId(-515)] public virtual extern int Window { get; }
        /// <summary>
        /// get_AutoPointX completes the X, Y, Z trio of index-based point readers with
        /// get_AutoPointY and get_AutoPointZ. It takes the same nIndex argument as those two.
        /// </summary>
        public virtual extern double get_AutoPointX(int nIndex);
    }
}
