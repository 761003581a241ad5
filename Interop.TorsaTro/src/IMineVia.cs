/*
 * Declares the managed binding of a COM dual interface whose members load and save data, apply
 * translation, rotation and scaling, render, and manage layers, groups, objects, undo, clipboard
 * and dialogs. Every call passes through the runtime's COM marshaller, which turns strings into
 * BSTRs, object into VARIANT and bool into VARIANT_BOOL. No member uses PreserveSig, so each
 * declared return value is the native retval, and a failing HRESULT becomes a managed exception
 * rather than a return value. Layer, group and object accessors return further interfaces from
 * this namespace, so one instance of this interface is the way into the rest of the component's
 * object model.
 */
namespace TorsaTro
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    /// <summary>
    /// ComImport tells the runtime that an existing COM class identified by the Guid implements
    /// this type, so no managed implementation exists, and TypeLibType 0x1040 combines the dual and
    /// dispatchable flags. With no InterfaceType attribute the interface is treated as dual.
    /// Early-bound calls then reach each member by its position in declaration order, property
    /// getters and setters included. Reordering, inserting or removing a member shifts every later
    /// slot and makes calls land on the wrong native function.
    /// </summary>
    [ComImport, Guid("00140602-B1BA-11CE-ABC6-F5B2E79D9E3F"), TypeLibType(0x1040)]
    public interface IMineVia
    {
        /// <summary>
        /// The key is marshaled as a BSTR that the runtime allocates for the call and frees
        /// afterwards, and a null string is passed as a null BSTR.
        /// </summary>
        [DispId(7)]
        void UnlockSupport(short iType, [In, MarshalAs(UnmanagedType.BStr)] string pszKey);
        /// <summary>
        /// This returns an int rather than a bool, so the caller has to interpret the value itself
        /// instead of relying on VARIANT_BOOL conversion.
        /// </summary>
        [DispId(8)]
        int IsSupportLocked(short iType);
        /// <summary>
        /// Load and Save report a short status whose values are defined by the component and not by
        /// this declaration, while errors signalled through the HRESULT arrive as a thrown
        /// exception instead.
        /// </summary>
        [DispId(23)]
        short Load([In, MarshalAs(UnmanagedType.BStr)] string pszFilename);
        [DispId(24)]
        short Save([In, MarshalAs(UnmanagedType.BStr)] string pszFilename, [In] short nFormat);
        [DispId(26)]
        bool Is3D();
        [DispId(0x1b)]
        short EnumVertices([In] short nFlag);
        /// <summary>
        /// The int result carries a native handle through unchanged as a 32-bit value, so treat it
        /// as opaque and pass it back to the component rather than computing with it.
        /// </summary>
        [DispId(0x1d)]
        int ConvertToEMFHandle([In] int lLeft, [In] int lTop, [In] int lRight, [In] int lBottom, [In] int nDPI);
        /// <summary>
        /// The picture comes back wrapped in a runtime callable wrapper that holds the underlying
        /// COM reference until it is released or collected, so code that creates many pictures can
        /// release each one explicitly with Marshal.ReleaseComObject.
        /// </summary>
        [DispId(0x1e)]
        [return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")]
        IPictureDisp ConvertToEMFPicture([In] int lLeft, [In] int lTop, [In] int lRight, [In] int lBottom, [In] int nDPI);
        [DispId(0x1f)]
        short ConvertFromEMFHandle([In] int hEMF);
        /// <summary>
        /// The picture is passed as a COM interface pointer, and a managed object that is not
        /// already a COM wrapper is exposed to the component through a COM callable wrapper.
        /// </summary>
        [DispId(0x20)]
        short ConvertFromEMFPicture([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] IPictureDisp pEMFPicture);
        [DispId(0x21)]
        int ConvertToWMFHandle([In] int lLeft, [In] int lTop, [In] int lRight, [In] int lBottom, [In] int nDPI);
        [DispId(0x22)]
        [return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")]
        IPictureDisp ConvertToWMFPicture([In] int lLeft, [In] int lTop, [In] int lRight, [In] int lBottom, [In] int nDPI);
        [DispId(0x23)]
        short ConvertFromWMFHandle([In] int hWMF);
        [DispId(0x24)]
        short ConvertFromWMFPicture([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] IPictureDisp pWMFPicture);
        [DispId(40)]
        short SetTranslation([In] double fTranslationX, [In] double fTranslationY, [In] double fTranslationZ, [In] short nFlag);
        /// <summary>
        /// Bool parameters such as bUseOrigin travel as VARIANT_BOOL, the default COM marshaling
        /// for bool, where true is -1 and false is 0. The doubles pass unchanged as 8-byte values.
        /// </summary>
        [DispId(0x2c)]
        short SetRotation([In] double fRotationX, [In] double fRotationY, [In] double fRotationZ, [In] double fOriginX, [In] double fOriginY, [In] double fOriginZ, [In] bool bUseOrigin, [In] short nFlag);
        [DispId(0x30)]
        short SetScaling([In] double fScalingX, [In] double fScalingY, [In] double fScalingZ, [In] double fOriginX, [In] double fOriginY, [In] double fOriginZ, [In] bool bUseOrigin, [In] short nFlag);
        [DispId(0x31)]
        void ForceRepaint();
        /// <summary>
        /// Bitmap is an int that carries its native value through unchanged at a fixed 32-bit
        /// width.
        /// </summary>
        [DispId(50)]
        short Realize([In] int Bitmap, [In] bool bEraseBkgnd);
        [DispId(0x33)]
        bool HitTest([In] double X, [In] double Y);
        [DispId(0x35)]
        void Reset([In] int nFlag);
        [DispId(0x36)]
        void Free();
        [DispId(0x37)]
        void SelectAllObjects([In] bool bSelected);
        [DispId(0x38)]
        bool IsAnObjectSelected();
        [DispId(0x39)]
        short EnumObjects([In] short nFlag);
        [DispId(0x3a)]
        short DeleteObjects([In] short nFlag);
        [DispId(0x41)]
        short GetObjectsParallelogram([In] short nFlag);
        [DispId(70)]
        short GetObjectsRect([In] short nFlag);
        [DispId(0x4a)]
        short ShowRotateDlg([In] int uFlags);
        [DispId(80)]
        short ShowScaleDlg([In] int uFlags);
        [DispId(0x54)]
        short ShowTranslateDlg([In] int uFlags);
        [DispId(0x58)]
        short ShowCameraDlg([In] int uFlags);
        [DispId(0x5d)]
        short LoadMemory([In] int hMem, [In] int lSize);
        /// <summary>
        /// [In, Out] ref copies each int in and then copies its possibly changed value back, so the
        /// caller must pass initialized variables and read the resulting memory value and size from
        /// the same variables after the call.
        /// </summary>
        [DispId(0x5e)]
        short SaveMemory([In, Out] ref int phMem, [In] short nFormat, [In, Out] ref int plSize);
        /// <summary>
        /// UnmanagedType.Struct marshals the object as a VARIANT, and ref passes a pointer to it,
        /// so the component may read it or replace it. A managed byte[] placed in the object
        /// travels as a SAFEARRAY of bytes inside that VARIANT.
        /// </summary>
        [DispId(0x5f)]
        short LoadArray([MarshalAs(UnmanagedType.Struct), In] ref object pvMem, [In] int lSize);
        /// <summary>
        /// The returned VARIANT is converted into a managed object, so an array result arrives as a
        /// managed array, and the marshaller frees the native VARIANT afterwards.
        /// </summary>
        [DispId(0x60)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SaveArray([In] short nFormat);
        [DispId(0x61)]
        int ArraySize([MarshalAs(UnmanagedType.Struct), In] ref object pvMem);
        [DispId(0x65)]
        short StartFeedLoad();
        [DispId(0x66)]
        short StopFeedLoad();
        /// <summary>
        /// This takes the same by-reference VARIANT as LoadArray, together with a separate size
        /// argument.
        /// </summary>
        [DispId(0x67)]
        short FeedLoad([MarshalAs(UnmanagedType.Struct), In] ref object pvMem, [In] int lSize);
        [DispId(0x68)]
        short LogicalToPhysical([In] double fLogX, [In] double fLogY, [In] double fLogZ);
        [DispId(0x6b)]
        short ApplyTransformation();
        /// <summary>
        /// The returned BSTR is copied into a managed string and then freed by the marshaller, so
        /// the caller holds no native memory afterwards.
        /// </summary>
        [DispId(0x6c)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDlgString([In] int nString);
        /// <summary>
        /// pszString has no [In] attribute, but a string passed by value is still marshaled in one
        /// direction only, so changes the component makes to it are not copied back.
        /// </summary>
        [DispId(0x6d)]
        short SetDlgString([In] int nString, [MarshalAs(UnmanagedType.BStr)] string pszString);
        [DispId(0x77)]
        short Empty();
        [DispId(120)]
        bool IsEmpty();
        [DispId(0x87)]
        bool ClipboardReady();
        [DispId(0x88)]
        short Copy([In] int nFlags);
        [DispId(0x89)]
        short Paste([In] int nFlags);
        [DispId(0x8a)]
        short AddLayer([In, MarshalAs(UnmanagedType.BStr)] string pszName, [In] bool bVisible, [In] bool bLocked, [In] int nUserTag, [In] int nFlags);
        /// <summary>
        /// MarshalAs Interface requests a pointer of the declared interface type rather than a bare
        /// IUnknown or IDispatch, and the result comes back as a runtime callable wrapper.
        /// </summary>
        [DispId(140)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MineViaLayer GetLayerByName([In, MarshalAs(UnmanagedType.BStr)] string pszName);
        [DispId(0x8d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MineViaLayer GetLayerByIndex([In] int nIndex);
        [DispId(0x8e)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MineViaLayer GetActiveLayer();
        [DispId(0x8f)]
        short CopyLayer([In] int nLayerDstIndex, [In] int hVectorSrc, [In] int nLayerSrcIndex, [In] short nFlags);
        [DispId(0x90)]
        short EnumLayers();
        /// <summary>
        /// The enum argument is marshaled as its underlying integer, so the numeric values of
        /// tagVectorObjectType must match the component's own constants exactly.
        /// </summary>
        [DispId(0x91)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MineViaObject AddNewObject([In] tagVectorObjectType ObjectType);
        [DispId(0x92)]
        short CopyObject([In] int hObjectSrc, [In] int hVectorSrc, [In] int nLayerDstIndex);
        [DispId(0x99)]
        short ExplodeObjects([In] int nFlag);
        [DispId(0x9a)]
        bool IsObjectsInsideRect([In] double fLeft, [In] double fTop, [In] double fWidth, [In] double fHeight, [In] short nFlag);
        [DispId(0x9b)]
        bool IsObjectsInsideParallelogram([In] double x1, [In] double y1, [In] double z1, [In] double x2, [In] double y2, [In] double z2, [In] short nFlag);
        [DispId(0xa5)]
        short ShowRenderDlg([In] int uFlags);
        [DispId(0xa7)]
        short ShowViewModeDlg([In] int uFlags);
        [DispId(170)]
        short ShowHitTestDlg([In] int uFlags);
        [DispId(0xab)]
        short ShowEditAllLayersDlg([In] int uFlags);
        [DispId(0xb1)]
        short ShowNewLayerDlg([In] int uFlags);
        [DispId(0xb3)]
        short ShowEditLayerDlg([In] int nLayerIndex);
        [DispId(0xb4)]
        short ShowNewObjectDlg([In] tagVectorObjectType ObjectType, [In] int nLayerIndex);
        [DispId(0xb5)]
        short ShowEditObjectDlg([In] int hObject);
        [DispId(0xbb)]
        short PhysicalToLogical([In] double fPhyX, [In] double fPhyY);
        [DispId(0xc1)]
        bool CanUndo();
        [DispId(0xc2)]
        bool CanRedo();
        [DispId(0xc3)]
        short Undo([In] int nFlags);
        [DispId(0xc4)]
        short Redo([In] int nFlags);
        [DispId(0xc6)]
        short AutoCut([In] int nFlags);
        [DispId(0xc7)]
        short AutoCopy([In] int nFlags);
        [DispId(200)]
        short AutoPaste([In] int nFlags);
        [DispId(0xc9)]
        short AutoDelete([In] int nFlags);
        [DispId(0xca)]
        short AutoRender([In] int nFlags);
        [DispId(0xcb)]
        short AutoSelect([In] tagVectorAutomationSelType Selection, [In] int nFlags);
        [DispId(0xd0)]
        short AutoEditObject([In] int hObject);
        /// <summary>
        /// C# cannot declare properties that take arguments, so the indexed automation-point
        /// getters appear as get_ methods that take the point index. AutoPointCount further down
        /// exposes how many points there are.
        /// </summary>
        [DispId(210)]
        double get_AutoPointY([In] int nIndex);
        [DispId(0xd3)]
        double get_AutoPointZ([In] int nIndex);
        [DispId(0xdd)]
        int PrintStart();
        [DispId(0xde)]
        void PrintEnd([In] int hDC);
        /// <summary>
        /// Render takes a device context and a destination given by left, top, width and height.
        /// The EMF and WMF conversions above instead take left, top, right and bottom.
        /// </summary>
        [DispId(0xdf)]
        short Render([In] int hDC, [In] int nLeft, [In] int nTop, [In] int nWidth, [In] int nHeight);
        [DispId(0xe0)]
        short EnableUndo([In] bool bEnable);
        [DispId(0xe1)]
        short AddUndoNode([In] int nFlags);
        [DispId(0xe2)]
        short VectorEvent([In] short nEvent, [In] short nStatus);
        [DispId(0xe3)]
        short AddGroup([In, MarshalAs(UnmanagedType.BStr)] string pszName, [In] int nUserTag, [In] int nFlags);
        [DispId(0xe4)]
        short CopyGroup([In] int nGroupDstIndex, [In] int hVectorSrc, [In] int nGroupSrcIndex, [In] short nFlags);
        [DispId(0xe5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MineViaGroup GetGroupByName([In, MarshalAs(UnmanagedType.BStr)] string pszName);
        [DispId(230)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MineViaGroup GetGroupByIndex([In] int nIndex);
        [DispId(0xe8)]
        short EnumGroups();
        [DispId(0xe9)]
        short ShowEditAllGroupsDlg([In] int uFlags);
        [DispId(0xec)]
        short ShowNewGroupDlg([In] int uFlags);
        [DispId(0xed)]
        short ShowEditGroupDlg([In] int nGroupIndex);
        [DispId(0xee)]
        bool IsAnObjectHidden();
        [DispId(0xef)]
        short ZoomRect([In] int lLeft, [In] int lTop, [In] int lRight, [In] int lBottom);
        [DispId(0xf2)]
        void InvertColors();
        // Members the control wrapper calls, with the DispIds it gives.
        [DispId(52)] uint AmbientColor { get; set; }
        /// <summary>
        /// A property's get and set accessors share one DispId, and IDispatch tells them apart by
        /// the invocation kind. In the vtable, however, they occupy two separate slots in the order
        /// the accessors are written, so a read-write property takes two positions and a get-only
        /// property takes one.
        /// </summary>
        [DispId(246)] int AntiAliasingDim { get; set; }
        [DispId(247)] int AntiAliasingFilter { get; set; }
        [DispId(245)] int AntiAliasingThreshold { get; set; }
        /// <summary>
        /// Negative DispIds such as this one are the standard OLE stock property identifiers. They
        /// let containers recognise appearance, back color, border style, mouse pointer, mouse icon
        /// and the window handle by convention.
        /// </summary>
        [DispId(-520)] int Appearance { get; set; }
        /// <summary>
        /// Properties typed as other interfaces of this namespace return wrappers around the
        /// component's own objects, and the get-only ones cannot be assigned from managed code.
        /// </summary>
        [DispId(205)] TorsaTro.LTVectorContainer AutoContainer { get; }
        [DispId(212)] int AutoPointCount { get; }
        [DispId(213)] double AutoRadius { get; }
        [DispId(12)] bool AutoRepaint { get; set; }
        [DispId(98)] bool AutoScroll { get; set; }
        [DispId(214)] double AutoStartAngle { get; }
        [DispId(216)] string AutoString { get; }
        [DispId(220)] int AutoStringHeight { get; }
        [DispId(217)] int AutoStringLeft { get; }
        [DispId(218)] int AutoStringTop { get; }
        [DispId(219)] int AutoStringWidth { get; }
        [DispId(215)] double AutoSweepAngle { get; }
        [DispId(207)] TorsaTro.LTVectorAutomation AutomationProps { get; }
        /// <summary>
        /// Colors are declared as uint, so any 32-bit pattern passes without sign conversion, and
        /// the component decides how the bits are read.
        /// </summary>
        [DispId(-501)] uint BackColor { get; set; }
        [DispId(9)] bool BackErase { get; set; }
        [DispId(-504)] int BorderStyle { get; set; }
        [DispId(116)] double CameraDistance { get; set; }
        [DispId(185)] double CameraDlgDistance { get; set; }
        [DispId(182)] double CameraDlgLookAtX { get; set; }
        [DispId(183)] double CameraDlgLookAtY { get; set; }
        [DispId(184)] double CameraDlgLookAtZ { get; set; }
        [DispId(86)] double CameraDlgPhi { get; set; }
        [DispId(85)] double CameraDlgTheta { get; set; }
        [DispId(186)] bool CameraDlgUsePerspective { get; set; }
        [DispId(113)] double CameraLookAtX { get; set; }
        [DispId(114)] double CameraLookAtY { get; set; }
        [DispId(115)] double CameraLookAtZ { get; set; }
        [DispId(20)] double CameraPhi { get; set; }
        [DispId(19)] double CameraTheta { get; set; }
        [DispId(117)] bool CameraUsePerspective { get; set; }
        [DispId(243)] int ClipMode { get; set; }
        [DispId(118)] int CopyFlags { get; set; }
        [DispId(28)] TorsaTro.MineViaObject CurrentObject { get; }
        /// <summary>
        /// Font properties exchange stdole IFontDisp interface pointers, so the value is a COM font
        /// object rather than a System.Drawing font.
        /// </summary>
        [DispId(110)] stdole.IFontDisp DlgFont { get; set; }
        [DispId(178)] bool EditLayerDlgActiveLayer { get; set; }
        [DispId(241)] bool EnableDlgHelpButton { get; set; }
        [DispId(248)] bool EnableFontMapper { get; set; }
        [DispId(240)] bool EnableHelp { get; set; }
        [DispId(1)] bool EnableMethodErrors { get; set; }
        [DispId(231)] int GroupCount { get; }
        [DispId(134)] int HitTestDistance { get; set; }
        [DispId(169)] int HitTestDlgDistance { get; set; }
        [DispId(168)] int HitTestDlgFlags { get; set; }
        [DispId(133)] int HitTestFlags { get; set; }
        [DispId(139)] int LayerCount { get; }
        [DispId(121)] bool Locked { get; set; }
        [DispId(188)] double LogicalX { get; }
        [DispId(189)] double LogicalY { get; }
        [DispId(190)] double LogicalZ { get; }
        [DispId(131)] uint MarkerBrushColor { get; set; }
        [DispId(132)] int MarkerBrushHatch { get; set; }
        [DispId(130)] int MarkerBrushStyle { get; set; }
        [DispId(129)] uint MarkerPenColor { get; set; }
        [DispId(127)] int MarkerPenStyle { get; set; }
        [DispId(128)] int MarkerPenWidth { get; set; }
        [DispId(-522)] stdole.IPictureDisp MouseIcon { get; set; }
        [DispId(-521)] int MousePointer { get; set; }
        [DispId(234)] string NewGroupDlgName { get; set; }
        [DispId(235)] int NewGroupDlgUserTag { get; set; }
        [DispId(176)] bool NewLayerDlgActiveLayer { get; set; }
        [DispId(174)] bool NewLayerDlgLocked { get; set; }
        [DispId(172)] string NewLayerDlgName { get; set; }
        [DispId(175)] int NewLayerDlgUserTag { get; set; }
        [DispId(173)] bool NewLayerDlgVisible { get; set; }
        [DispId(59)] double ObjectParallelogramLeftTopX { get; }
        [DispId(60)] double ObjectParallelogramLeftTopY { get; }
        [DispId(61)] double ObjectParallelogramLeftTopZ { get; }
        [DispId(62)] double ObjectParallelogramRightBottomX { get; }
        [DispId(63)] double ObjectParallelogramRightBottomY { get; }
        [DispId(64)] double ObjectParallelogramRightBottomZ { get; }
        [DispId(69)] double ObjectRectHeight { get; }
        [DispId(66)] double ObjectRectLeft { get; }
        [DispId(67)] double ObjectRectTop { get; }
        [DispId(68)] double ObjectRectWidth { get; }
        [DispId(122)] double OriginX { get; set; }
        [DispId(123)] double OriginY { get; set; }
        [DispId(124)] double OriginZ { get; set; }
        [DispId(99)] int PanX { get; set; }
        [DispId(100)] int PanY { get; set; }
        [DispId(150)] double ParallelogramMaxX { get; set; }
        [DispId(151)] double ParallelogramMaxY { get; set; }
        [DispId(152)] double ParallelogramMaxZ { get; set; }
        [DispId(147)] double ParallelogramMinX { get; set; }
        [DispId(148)] double ParallelogramMinY { get; set; }
        [DispId(149)] double ParallelogramMinZ { get; set; }
        [DispId(105)] double PhysicalX { get; }
        [DispId(106)] double PhysicalY { get; }
        [DispId(10)] short PolygonMode { get; set; }
        [DispId(111)] short PreferredLoadFormat { get; set; }
        [DispId(163)] uint RenderDlgAmbientColor { get; set; }
        [DispId(164)] short RenderDlgPolygonMode { get; set; }
        [DispId(162)] bool RenderDlgUseLights { get; set; }
        [DispId(244)] bool RenderTextAsCurves { get; set; }
        [DispId(156)] double RotationDlgOriginX { get; set; }
        [DispId(157)] double RotationDlgOriginY { get; set; }
        [DispId(158)] double RotationDlgOriginZ { get; set; }
        [DispId(71)] double RotationDlgX { get; set; }
        [DispId(72)] double RotationDlgY { get; set; }
        [DispId(73)] double RotationDlgZ { get; set; }
        [DispId(41)] double RotationX { get; }
        [DispId(42)] double RotationY { get; }
        [DispId(43)] double RotationZ { get; }
        [DispId(159)] double ScaleDlgOriginX { get; set; }
        [DispId(160)] double ScaleDlgOriginY { get; set; }
        [DispId(161)] double ScaleDlgOriginZ { get; set; }
        [DispId(77)] double ScaleDlgX { get; set; }
        [DispId(78)] double ScaleDlgY { get; set; }
        [DispId(79)] double ScaleDlgZ { get; set; }
        [DispId(45)] double ScalingX { get; }
        [DispId(46)] double ScalingY { get; }
        [DispId(47)] double ScalingZ { get; }
        [DispId(22)] bool StopEnum { get; set; }
        [DispId(249)] stdole.IFontDisp SubstitutedFont { get; set; }
        /// <summary>
        /// Declared as object with no MarshalAs, the value travels as a VARIANT and can hold any
        /// type the component accepts, including an interface pointer.
        /// </summary>
        [DispId(204)] object ToolbarControl { get; set; }
        [DispId(81)] double TranslateDlgX { get; set; }
        [DispId(82)] double TranslateDlgY { get; set; }
        [DispId(83)] double TranslateDlgZ { get; set; }
        [DispId(37)] double TranslationX { get; }
        [DispId(38)] double TranslationY { get; }
        [DispId(39)] double TranslationZ { get; }
        [DispId(192)] int UndoLevel { get; set; }
        [DispId(76)] bool UseDoubleBuffer { get; set; }
        [DispId(14)] bool UseLights { get; set; }
        [DispId(25)] int Vector { get; set; }
        [DispId(112)] string VectorDataPath { get; set; }
        [DispId(11)] short VectorEngine { get; set; }
        /// <summary>
        /// This enum-typed property crosses as its integer value in both directions, so values
        /// outside the defined constants are passed through unchanged.
        /// </summary>
        [DispId(206)] TorsaTro.tagVectorUserModeConstants VectorUserMode { get; set; }
        [DispId(75)] short VertexBindMode { get; set; }
        [DispId(13)] short ViewMode { get; set; }
        [DispId(166)] short ViewModeDlgViewMode { get; set; }
        [DispId(18)] double ViewportHeight { get; set; }
        [DispId(15)] double ViewportLeft { get; set; }
        [DispId(16)] double ViewportTop { get; set; }
        [DispId(17)] double ViewportWidth { get; set; }
        /// <summary>
        /// Window is get-only and returns the window handle as a 32-bit int under the stock DispId
        /// -515.
        /// </summary>
        [DispId(-515)] int Window { get; }
        /// <summary>
        /// Unlike the Y and Z getters, this member has no DispId, so only its position binds it for
        /// early-bound calls. Keeping it last leaves every earlier slot where it is.
        /// </summary>
        double get_AutoPointX(int nIndex);
    }
}
