/*
 * Declares the managed COM interop view of a video control and of the pane-detail objects it
 * returns, so that managed callers can drive pane layout, stream rendering, audio, snapshots and
 * automation queries. Calls go from managed code through the runtime callable wrapper to the
 * native object named by each interface GUID. The runtime marshals strings as BSTRs, arrays as
 * SafeArrays and detail objects as interface pointers in both directions. The GetPaneDetails and
 * GetAutomationDetails members return pane-detail objects whose read-only properties report the
 * pane's bounds, virtual zoom, time and state. No state is kept on the managed side, because every
 * member is an InternalCall that forwards to the native object.
 */
namespace CalraNia.Sdk
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The interface is dual and non-extensible, so it can be called early-bound through its vtable
    /// or late-bound through IDispatch by DispId. Because it is ComImport, the order in which
    /// members are declared fixes their vtable slots, and each DispId must match the native type
    /// library. Reordering, inserting or renumbering members misroutes calls. None of the methods
    /// use PreserveSig, so the runtime checks each native HRESULT, throws a COMException on
    /// failure, and hands the ResultCode back as the retval.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("48A54498-7D75-4A54-A542-3351D16F5E90")]
    public interface IVideoControl9 : IVideoControl8
    {
        /// <summary>
        /// The layout string is copied into a BSTR for the call and freed by the marshaler
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        ResultCode SetPaneLayout([In, MarshalAs(UnmanagedType.BStr)] string paneLayout);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        ResultCode MediaStreamRender([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string mediaURI);
        /// <summary>
        /// Takes the same pane and URI as MediaStreamRender plus an adminPort, and has its own
        /// DispId and vtable slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        ResultCode MediaStreamRenderEx([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string mediaURI, [In] int adminPort);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        ResultCode MediaStreamStop([In] int paneId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        ResultCode MediaStreamStopAll();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        ResultCode Resize();
        /// <summary>
        /// The point is passed as two ints, and the native side writes the matching pane id to the
        /// out parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        ResultCode GetPaneIdFromPoint([In] int xPos, [In] int yPos, out int paneId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        ResultCode SetPanePermissions([In] int paneId, [In] PanePermissions PanePermissions);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        ResultCode SuspendVideo();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        ResultCode ResumeVideo();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        ResultCode SetBandwidthLimit([In] int limit);
        /// <summary>
        /// This is the first of four GetPaneDetails overloads. C# chooses among them by parameter
        /// list and out type, while COM sees four separate slots with DispIds 12, 0x30, 0x33 and
        /// 0x35.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        ResultCode GetPaneDetails([In] int paneId, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails videoPaneDetails);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        ResultCode AudioStreamStart([In] int paneId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        ResultCode AudioStreamStop();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        ResultCode AudioStreamPause();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        ResultCode AudioStreamPlay();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        ResultCode AudioStreamVolume([In] int Volume);
        /// <summary>
        /// Height is returned before width here, the reverse of GetRenderedFrame. The VT_UI1
        /// SafeArray arrives as a managed Array with byte elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        ResultCode GetCurrentImageFromPaneId([In] int paneId, out int imageHeight, out int imageWidth, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] out Array imageBuffer);
        /// <summary>
        /// Each SafeArray element crosses as an IDispatch pointer, and SafeArrayUserDefinedSubType
        /// tells the marshaler that the element type is ToolTipItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        ResultCode SetToolTipStrings([In] int lingerTime, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(ToolTipItem))] Array toolTips);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        ResultCode GetPaneAspectRatio([In] int paneId, out int offsetX, out int offsetY, out float paneAspect, out float videoAspect);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)]
        ResultCode SetWindowPosition([In] int Left, [In] int Top, [In] int width, [In] int height);
        /// <summary>
        /// Unlike its neighbours, this method returns the requested object itself as its retval,
        /// marshaled as IDispatch. Callers therefore get a plain object that they must cast or call
        /// late-bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetInterface([In, MarshalAs(UnmanagedType.BStr)] string interfaceName);
        /// <summary>
        /// The shared handle, size, adapter id and format all cross as 32-bit ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)]
        ResultCode InitializeSharedSurface([In] int pSharedHandle, [In] int width, [In] int height, [In] int adapterId, [In] int Format);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)]
        ResultCode RenderFrame();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
        ResultCode IsDewarpFisheyeLens([In] int paneId, out int result);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)]
        ResultCode SetPreferredDeWarpSelection([In] int paneId, [In] WarpType DeWarpOption);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)]
        ResultCode SetPreferredMountType([In] int paneId, [In] IDLMountType MountTypeSelected);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x21)]
        ResultCode SetPaneCustomAudio([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string mediaURI);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x22)]
        ResultCode IsEptzAvailableAndSelected([In] int paneId, out int IsEptzAvailableAndSelected, out WarpType WarpTypeAvailable);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x23)]
        ResultCode MediaStreamRenderVideo([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string videoUri);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x24)]
        ResultCode MediaStreamRenderAudio([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string audioUri);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x25)]
        ResultCode MediaStreamStopVideo([In] int paneId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x26)]
        ResultCode MediaStreamStopAudio([In] int paneId);
        /// <summary>
        /// ComAliasName only records the INT_PTR alias for the type library. The marshaler still
        /// passes pBitMask as a 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x27)]
        ResultCode SetBitMask([In] int paneId, [In, ComAliasName("CalraNia.Sdk.INT_PTR")] int pBitMask, [In] int width, [In] int height);
        /// <summary>
        /// Width is returned before height here, the reverse of GetCurrentImageFromPaneId. The
        /// frame bytes arrive as a VT_UI1 SafeArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
        ResultCode GetRenderedFrame([In] int paneId, [In] OverlayOptionsType OverlayOptionsType, out int imageWidth, out int imageHeight, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] out Array imageBuffer);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x29)]
        ResultCode SetVideoControlMinimumSize([In] int minimumWidth, [In] int minimumHeight);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2a)]
        ResultCode GetLiveFrameDuration(out int frameExpiryDuration);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2b)]
        ResultCode SetLiveFrameDuration([In] int frameExpiryDuration);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2c)]
        ResultCode NotifyPendingConnections([In] int connectionCount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2d)]
        ResultCode StartLiveStreamCapture([In, MarshalAs(UnmanagedType.Interface)] ILiveImageCaptureStreamConfig config);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2e)]
        ResultCode StopLiveStreamCapture();
        /// <summary>
        /// This overload and the ones at DispIds 0x33 and 0x35 share the parameter list (int,
        /// bool), so C# tells them apart only by the type of the out parameter. In COM interop,
        /// bool crosses as a VARIANT_BOOL by default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x30)]
        ResultCode GetPaneDetails([In] int paneId, [In] bool includeEmpty, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails videoPaneDetails);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x31)]
        ResultCode GetCurrentDateTime([In] int paneId, [MarshalAs(UnmanagedType.BStr)] out string dateTimeUTC, [MarshalAs(UnmanagedType.BStr)] out string dateTimeLocal, [MarshalAs(UnmanagedType.BStr)] out string timeZone);
        /// <summary>
        /// streamingPaneList arrives as an Array with int elements. Each element of panes arrives
        /// as an IDispatch pointer typed as IVideoPaneDetails2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(50)]
        ResultCode GetAutomationDetails([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out Array streamingPaneList, out bool IsStreaming, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(IVideoPaneDetails2))] out Array panes);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x33)]
        ResultCode GetPaneDetails([In] int paneId, [In] bool includeEmpty, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails2 videoPaneDetails);
        /// <summary>
        /// This has the same shape as GetAutomationDetails, except that the pane elements are typed
        /// as IVideoPaneDetails3.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x34)]
        ResultCode GetAutomationDetails2([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out Array streamingPaneList, out bool IsStreaming, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(IVideoPaneDetails3))] out Array panes);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x35)]
        ResultCode GetPaneDetails([In] int paneId, [In] bool includeEmpty, [MarshalAs(UnmanagedType.Interface)] out IVideoPaneDetails3 videoPaneDetails);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x36)]
        ResultCode SignalDragInitiated();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x37)]
        ResultCode GetTimeSinceLastPtzAction([In] int paneId, out int timeSinceLastAction);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x38)]
        ResultCode ClearPane([In] int paneId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x39)]
        ResultCode SetDragDropHighlighting([In] int paneId, [In] DragDropHighlightType highlightType);
        /// <summary>
        /// The percentage crosses as a 4-byte single.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3a)]
        ResultCode SetMaxAspectError([In] float maxAspectErrorPercentage);
    }

    /// <summary>
    /// The interface exposes read-only properties only, and each DispId appears on both the
    /// property and its getter. The pane's bounds come back as four separate int properties rather
    /// than as one rectangle, so reading them all takes four cross-boundary calls.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("ECA45F69-47BD-4BC3-861B-F364411370A1")]
    public interface IVideoPaneDetails
    {
        [DispId(1)]
        string cameraName { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(2)]
        string recorderName { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(3)]
        int Left { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }
        [DispId(4)]
        int Right { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; }
        [DispId(5)]
        int Top { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; }
        [DispId(6)]
        int Bottom { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; }
        [DispId(7)]
        bool IsVirtualZoom { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; }
        [DispId(8)]
        float VirtualOriginX { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; }
        [DispId(9)]
        float VirtualOriginY { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] get; }
        [DispId(10)]
        float VirtualZoom { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; }
    }

    /// <summary>
    /// Redeclares every IVideoPaneDetails member first, in the same order and with the same
    /// DispIds. This is needed because the CLR builds a ComImport interface's vtable only from the
    /// members declared on that interface. Without the redeclarations, properties 11 to 15 would
    /// land in the slots the native object uses for the base properties. The redeclared members
    /// hide the base ones, so calls made through an IVideoPaneDetails2 reference use these slots.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("6F470614-F37A-4F97-BD17-F8630EE71557")]
    public interface IVideoPaneDetails2 : IVideoPaneDetails
    {
        [DispId(1)]
        string cameraName { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(2)]
        string recorderName { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(3)]
        int Left { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }
        [DispId(4)]
        int Right { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; }
        [DispId(5)]
        int Top { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; }
        [DispId(6)]
        int Bottom { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; }
        [DispId(7)]
        bool IsVirtualZoom { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; }
        [DispId(8)]
        float VirtualOriginX { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; }
        [DispId(9)]
        float VirtualOriginY { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] get; }
        [DispId(10)]
        float VirtualZoom { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; }
        /// <summary>
        /// The three date-time and time-zone strings are read as BSTRs and converted to managed
        /// strings, and their format is set by the native side.
        /// </summary>
        [DispId(11)]
        string dateTimeUTC { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(12)]
        string dateTimeLocal { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(13)]
        string timeZone { [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// paneId lets an element from the automation-details array be matched to its pane without
        /// relying on its array index.
        /// </summary>
        [DispId(14)]
        MediaPaneState paneState { [MethodImpl(MethodImplOptions.InternalCall), DispId(14)] get; }
        [DispId(15)]
        int paneId { [MethodImpl(MethodImplOptions.InternalCall), DispId(15)] get; }
    }
}
