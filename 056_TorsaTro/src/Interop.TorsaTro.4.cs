using System;
using System.Runtime.InteropServices;
using stdole;

namespace TorsaTro
{
    /// <summary>
    /// The Guid is the CLSID the runtime uses to create the native object, so it has to match the
    /// registered component exactly. Changing it makes creation fail or bind to a different class.
    /// </summary>
    [Guid("00140600-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("TorsaTro._MineViaEvents\0\0")]
    [ComImport]
    public class MineViaClass : IMineVia, MineVia, _MineViaEvents_Event
    {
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
        public virtual extern event _MineViaEvents_VectorEventEventHandler VectorEventEvent;
        public virtual extern event _MineViaEvents_VectorGroupsEventHandler VectorGroups;
        public virtual extern event _MineViaEvents_HelpEventHandler Help;
        public virtual extern event _MineViaEvents_FontMapperEventHandler FontMapper;
        /// <summary>
        /// Each DispId must equal the dispatch ID in the type library. Late-bound IDispatch callers
        /// are routed by this number, not by the method name. Gaps in the sequence are expected, so
        /// do not renumber.
        /// </summary>
        [DispId(7)]
        public virtual extern void UnlockSupport(short iType, [MarshalAs(UnmanagedType.BStr)] string pszKey);
        [DispId(8)]
        public virtual extern int IsSupportLocked(short iType);
        [DispId(23)]
        public virtual extern short Load([MarshalAs(UnmanagedType.BStr), In] string pszFilename);
        [DispId(24)]
        public virtual extern short Save([MarshalAs(UnmanagedType.BStr), In] string pszFilename, [In] short nFormat);
        [DispId(26)]
        public virtual extern bool Is3D();
        [DispId(27)]
        public virtual extern short EnumVertices([In] short nFlag);
        /// <summary>
        /// Handles cross as 32-bit int values, and the returned int is passed on as-is without any
        /// managed ownership.
        /// </summary>
        [DispId(29)]
        public virtual extern int ConvertToEMFHandle([In] int lLeft, [In] int lTop, [In] int lRight, [In] int lBottom, [In] int nDPI);
        [DispId(30)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [return: ComAliasName("stdole.IPictureDisp")]
        public virtual extern IPictureDisp ConvertToEMFPicture([In] int lLeft, [In] int lTop, [In] int lRight, [In] int lBottom, [In] int nDPI);
        [DispId(31)]
        public virtual extern short ConvertFromEMFHandle([In] int hEMF);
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
        [DispId(93)]
        public virtual extern short LoadMemory([In] int hMem, [In] int lSize);
        /// <summary>
        /// Both arguments are marshalled in and out, so phMem and plSize are written back to the
        /// caller's variables after the call. Pass initialised locals.
        /// </summary>
        [DispId(94)]
        public virtual extern short SaveMemory([In, Out] ref int phMem, [In] short nFormat, [In, Out] ref int plSize);
        /// <summary>
        /// MarshalAs Struct passes the object as a VARIANT, and by ref, so the callee may replace
        /// it. For array data, the VARIANT carries a SAFEARRAY.
        /// </summary>
        [DispId(95)]
        public virtual extern short LoadArray([In, MarshalAs(UnmanagedType.Struct)] ref object pvMem, [In] int lSize);
        [DispId(96)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SaveArray([In] short nFormat);
        /// <summary>
        /// The VARIANT is passed by ref here too, so the caller's variable may be rewritten even
        /// though this call only reports a size.
        /// </summary>
        [DispId(97)]
        public virtual extern int ArraySize([In, MarshalAs(UnmanagedType.Struct)] ref object pvMem);
        [DispId(101)]
        public virtual extern short StartFeedLoad();
        [DispId(102)]
        public virtual extern short StopFeedLoad();
        /// <summary>
        /// The data goes in as a by-ref VARIANT, matching LoadArray. lSize is given separately from
        /// the array itself.
        /// </summary>
        [DispId(103)]
        public virtual extern short FeedLoad([In, MarshalAs(UnmanagedType.Struct)] ref object pvMem, [In] int lSize);
        [DispId(104)]
        public virtual extern short LogicalToPhysical([In] double fLogX, [In] double fLogY, [In] double fLogZ);
        [DispId(107)]
        public virtual extern short ApplyTransformation();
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
        [DispId(138)]
        public virtual extern short AddLayer([MarshalAs(UnmanagedType.BStr), In] string pszName, [In] bool bVisible, [In] bool bLocked, [In] int nUserTag, [In] int nFlags);
        [DispId(140)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MineViaLayer GetLayerByName([MarshalAs(UnmanagedType.BStr), In] string pszName);
        [DispId(141)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MineViaLayer GetLayerByIndex([In] int nIndex);
        [DispId(142)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MineViaLayer GetActiveLayer();
        [DispId(143)]
        public virtual extern short CopyLayer([In] int nLayerDstIndex, [In] int hVectorSrc, [In] int nLayerSrcIndex, [In] short nFlags);
        [DispId(144)]
        public virtual extern short EnumLayers();
        [DispId(145)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MineViaObject AddNewObject([In] tagVectorObjectType ObjectType);
        [DispId(146)]
        public virtual extern short CopyObject([In] int hObjectSrc, [In] int hVectorSrc, [In] int nLayerDstIndex);
        [DispId(153)]
        public virtual extern short ExplodeObjects([In] int nFlag);
        [DispId(154)]
        public virtual extern bool IsObjectsInsideRect([In] double fLeft, [In] double fTop, [In] double fWidth, [In] double fHeight, [In] short nFlag);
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
        /// tagVectorObjectType goes over by value as an integer, the same as in AddNewObject.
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
        [DispId(203)]
        public virtual extern short AutoSelect([In] tagVectorAutomationSelType Selection, [In] int nFlags);
        [DispId(208)]
        public virtual extern short AutoEditObject([In] int hObject);
        /// <summary>
        /// The get_ prefix follows the accessor naming for an indexed property that COM exposes as
        /// a method taking nIndex. DispIds 210 and 211 are bound separately.
        /// </summary>
        [DispId(210)]
        public virtual extern double get_AutoPointY([In] int nIndex);
        [DispId(211)]
        public virtual extern double get_AutoPointZ([In] int nIndex);
        /// <summary>
        /// The int returned here crosses unchanged, as a 32-bit value, and is the same type that
        /// PrintEnd accepts.
        /// </summary>
        [DispId(221)]
        public virtual extern int PrintStart();
        [DispId(222)]
        public virtual extern void PrintEnd([In] int hDC);
        [DispId(223)]
        public virtual extern short Render([In] int hDC, [In] int nLeft, [In] int nTop, [In] int nWidth, [In] int nHeight);
        [DispId(224)]
        public virtual extern short EnableUndo([In] bool bEnable);
        [DispId(225)]
        public virtual extern short AddUndoNode([In] int nFlags);
        [DispId(226)]
        public virtual extern short VectorEvent([In] short nEvent, [In] short nStatus);
        [DispId(227)]
        public virtual extern short AddGroup([MarshalAs(UnmanagedType.BStr), In] string pszName, [In] int nUserTag, [In] int nFlags);
        [DispId(228)]
        public virtual extern short CopyGroup([In] int nGroupDstIndex, [In] int hVectorSrc, [In] int nGroupSrcIndex, [In] short nFlags);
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
        [DispId(239)]
        public virtual extern short ZoomRect([In] int lLeft, [In] int lTop, [In] int lRight, [In] int lBottom);
        [DispId(242)]
        public virtual extern void InvertColors();
    }
}
