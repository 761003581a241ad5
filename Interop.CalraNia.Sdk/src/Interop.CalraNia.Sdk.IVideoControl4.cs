/*
 * Declares the COM interface .NET code uses to drive an unmanaged video control: laying out panes,
 * starting and stopping video and audio streams, reading frames back as byte arrays, and setting
 * dewarp, permission and capture options. Every member is runtime-implemented, so each call passes
 * through the interop stub into the COM object, with strings marshaled as BSTRs and image data as
 * SAFEARRAYs. Many methods take a pane id first, and GetPaneIdFromPoint can supply one from a
 * point. The interface extends IVideoControl3 and declares no state; pane and stream state lives
 * in the implementing COM object.
 */
namespace CalraNia.Sdk
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface IID that casts and QueryInterface use, so changing it breaks
    /// binding to the native object. FDual with FDispatchable lets callers bind either through the
    /// vtable or late through IDispatch. Vtable slots follow declaration order, while the DispIds
    /// give late-bound callers stable ids that run from 1 to 0x2e (46) with no gaps.
    /// </summary>
    [Guid("914085C8-B3E1-47D6-A9B5-52B189DE74D1"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IVideoControl4 : IVideoControl3
    {
        /// <summary>
        /// With no PreserveSig, a failing HRESULT throws COMException, and the declared ResultCode
        /// is the method's retval rather than the raw HRESULT. The same holds for every method
        /// below.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ResultCode SetPaneLayout([In, MarshalAs(UnmanagedType.BStr)] string paneLayout);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        ResultCode MediaStreamRender([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string mediaURI);
        /// <summary>
        /// This is the MediaStreamRender call with one extra int, adminPort, which goes across as a
        /// plain 32-bit value.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ResultCode MediaStreamRenderEx([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string mediaURI, [In] int adminPort);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ResultCode MediaStreamStop([In] int paneId);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ResultCode MediaStreamStopAll();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ResultCode Resize();
        /// <summary>
        /// The point goes in as two ints, and the matching pane id comes back through the out
        /// parameter. That id can then be passed to the per-pane methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        ResultCode GetPaneIdFromPoint([In] int xPos, [In] int yPos, [Out] out int paneId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        ResultCode SetPanePermissions([In] int paneId, [In] PanePermissions PanePermissions);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ResultCode SuspendVideo();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        ResultCode ResumeVideo();
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ResultCode SetBandwidthLimit([In] int limit);
        /// <summary>
        /// The details object comes back as a COM interface pointer wrapped in an IVideoPaneDetails
        /// runtime callable wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        ResultCode GetPaneDetails([In] int paneId, [MarshalAs(UnmanagedType.Interface), Out] out IVideoPaneDetails videoPaneDetails);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        ResultCode AudioStreamStart([In] int paneId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        ResultCode AudioStreamStop();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        ResultCode AudioStreamPause();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        ResultCode AudioStreamPlay();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        ResultCode AudioStreamVolume([In] int Volume);
        /// <summary>
        /// Read-only: the getter carries the same DispId, 0x12, as the property, so IDispatch
        /// callers reach it as a property get.
        /// </summary>
        [DispId(0x12)]
        bool VideoDeviceStatus { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)] get; }
        [DispId(0x13)]
        bool AudioDeviceStatus { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)] get; }
        /// <summary>
        /// Both accessors share DispId 20, which is written in decimal here, while its neighbours
        /// 0x13 and 0x15 are hex. [param: In] marks the setter's value as input only.
        /// </summary>
        [DispId(20)]
        bool VideoSuspension { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)] set; }
        [DispId(0x15)]
        bool InvestigatorMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)] get; [param: In] [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(0x16)]
        VideoMode VideoControlMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)] set; }
        /// <summary>
        /// Height is returned before width here, which is the reverse of GetRenderedFrame. The
        /// pixels come back as a VT_UI1 SAFEARRAY exposed as System.Array, so callers cast it to a
        /// byte array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x17)]
        ResultCode GetCurrentImageFromPaneId([In] int paneId, [Out] out int imageHeight, [Out] out int imageWidth, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1), Out] out Array imageBuffer);
        /// <summary>
        /// Each array element is marshaled as an IDispatch pointer whose declared element type is
        /// ToolTipItem. lingerTime goes across as a plain int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)]
        ResultCode SetToolTipStrings([In] int lingerTime, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(ToolTipItem))] Array toolTips);
        /// <summary>
        /// Five values come back through out parameters in one call: two int offsets and two float
        /// aspect values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19)]
        ResultCode GetPaneAspectRatio([In] int paneId, [Out] out int offsetX, [Out] out int offsetY, [Out] out float paneAspect, [Out] out float videoAspect);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a)]
        ResultCode SetWindowPosition([In] int Left, [In] int Top, [In] int width, [In] int height);
        /// <summary>
        /// This is the only method whose result is not a ResultCode: it returns an object marshaled
        /// as IDispatch and chosen by the BSTR name. Callers must cast it or use late binding.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1b)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetInterface([In, MarshalAs(UnmanagedType.BStr)] string interfaceName);
        /// <summary>
        /// The shared handle is passed as a 32-bit int together with the surface size, adapter id
        /// and format.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1c)]
        ResultCode InitializeSharedSurface([In] int pSharedHandle, [In] int width, [In] int height, [In] int adapterId, [In] int Format);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1d)]
        ResultCode RenderFrame();
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ResultCode IsDewarpFisheyeLens([In] int paneId, [Out] out int result);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1f)]
        ResultCode SetPreferredDeWarpSelection([In] int paneId, [In] WarpType DeWarpOption);
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ResultCode SetPreferredMountType([In] int paneId, [In] IDLMountType MountTypeSelected);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x21)]
        ResultCode SetPaneCustomAudio([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string mediaURI);
        /// <summary>
        /// This method returns two values: an int flag and the WarpType that is available for the
        /// pane.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x22)]
        ResultCode IsEptzAvailableAndSelected([In] int paneId, [Out] out int IsEptzAvailableAndSelected, [Out] out WarpType WarpTypeAvailable);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x23)]
        ResultCode MediaStreamRenderVideo([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string videoUri);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x24)]
        ResultCode MediaStreamRenderAudio([In] int paneId, [In, MarshalAs(UnmanagedType.BStr)] string audioUri);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x25)]
        ResultCode MediaStreamStopVideo([In] int paneId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x26)]
        ResultCode MediaStreamStopAudio([In] int paneId);
        /// <summary>
        /// The ComAliasName keeps the type-library name INT_PTR, but the value is marshaled as a
        /// 32-bit int together with the mask's width and height.
        /// </summary>
        [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ResultCode SetBitMask([In] int paneId, [In, ComAliasName("CalraNia.Sdk.INT_PTR")] int pBitMask, [In] int width, [In] int height);
        /// <summary>
        /// Width comes back before height, which is the opposite order to
        /// GetCurrentImageFromPaneId. The overlay option is passed in as an enum value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(40)]
        ResultCode GetRenderedFrame([In] int paneId, [In] OverlayOptionsType OverlayOptionsType, [Out] out int imageWidth, [Out] out int imageHeight, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1), Out] out Array imageBuffer);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x29)]
        ResultCode SetVideoControlMinimumSize([In] int minimumWidth, [In] int minimumHeight);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2a)]
        ResultCode GetLiveFrameDuration([Out] out int frameExpiryDuration);
        [DispId(0x2b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ResultCode SetLiveFrameDuration([In] int frameExpiryDuration);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2c)]
        ResultCode NotifyPendingConnections([In] int connectionCount);
        /// <summary>
        /// The capture settings are passed as a COM interface pointer. StopLiveStreamCapture takes
        /// no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2d)]
        ResultCode StartLiveStreamCapture([In, MarshalAs(UnmanagedType.Interface)] ILiveImageCaptureStreamConfig config);
        /// <summary>
        /// DispId 0x2e (46) is the highest id in this interface, so a new member here would take
        /// 0x2f.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2e)]
        ResultCode StopLiveStreamCapture();
    }
}
