/*
 * Declares the managed binding of a dual COM video-control interface that extends IVideoControl6
 * with pane layout, per-pane video and audio streaming, frame capture, dewarp options,
 * shared-surface rendering and automation queries. No member has a managed body: each InternalCall
 * method or accessor is routed by the COM runtime, through its vtable slot in declaration order
 * for early-bound callers or through its DispId for late-bound ones. PreserveSig is not set, so a
 * failing HRESULT is raised as a COMException and the declared ResultCode is the native out-retval
 * value; a call can therefore succeed at the COM level and still report a ResultCode. Many calls
 * take a pane id, which ties the layout, streaming and query members together.
 */
namespace CalraNia.Sdk
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The GUID is the IID used when the runtime queries the native object for this interface, so
    /// it has to match the native type library exactly; if it differs, casting a COM object to
    /// IVideoControl7 fails.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("9FC218AC-8D3E-4DB2-8D12-F01CFA2E9544")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface IVideoControl7 : IVideoControl6
    {
        /// <summary>
        /// The layout string is marshaled as a BSTR, so the native side receives a length-prefixed
        /// copy that it does not own after the call returns.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1)]
        ResultCode SetPaneLayout([MarshalAs(UnmanagedType.BStr), In()] string paneLayout);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(2)]
        ResultCode MediaStreamRender([In()] int paneId, [MarshalAs(UnmanagedType.BStr), In()] string mediaURI);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(3)]
        ResultCode MediaStreamRenderEx([In()] int paneId, [MarshalAs(UnmanagedType.BStr), In()] string mediaURI, [In()] int adminPort);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(4)]
        ResultCode MediaStreamStop([In()] int paneId);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(5)]
        ResultCode MediaStreamStopAll();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(6)]
        ResultCode Resize();

        /// <summary>
        /// The pane id comes back through an out parameter, while the ResultCode return value
        /// reports the outcome of the hit test.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(7)]
        ResultCode GetPaneIdFromPoint([In()] int xPos, [In()] int yPos, [Out()] out int paneId);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(8)]
        ResultCode SetPanePermissions([In()] int paneId, [In()] PanePermissions PanePermissions);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(9)]
        ResultCode SuspendVideo();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(10)]
        ResultCode ResumeVideo();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(11)]
        ResultCode SetBandwidthLimit([In()] int limit);

        /// <summary>
        /// GetPaneDetails is declared four times, with DispIds 12, 48, 51 and 53. The three
        /// three-argument overloads differ only in their out type, so the type of the caller's out
        /// variable (IVideoPaneDetails, IVideoPaneDetails2 or IVideoPaneDetails3) decides which
        /// native method runs.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(12)]
        ResultCode GetPaneDetails([In()] int paneId, [MarshalAs(UnmanagedType.Interface), Out()] out IVideoPaneDetails videoPaneDetails);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(13)]
        ResultCode AudioStreamStart([In()] int paneId);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(14)]
        ResultCode AudioStreamStop();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(15)]
        ResultCode AudioStreamPause();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(16)]
        ResultCode AudioStreamPlay();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(17)]
        ResultCode AudioStreamVolume([In()] int Volume);

        /// <summary>
        /// The get and put accessors of each property share the property's DispId, as COM dispatch
        /// expects. The bool is marshaled by default as a VARIANT_BOOL.
        /// </summary>
        [DispId(18)]
        bool VideoDeviceStatus {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(18)]
            get ;
        }

        [DispId(19)]
        bool AudioDeviceStatus {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(19)]
            get ;
        }

        [DispId(20)]
        bool VideoSuspension {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(20)]
            get ;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(20)]
            [param: In()]
            set ;
        }

        [DispId(21)]
        bool InvestigatorMode {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(21)]
            get ;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(21)]
            [param: In()]
            set ;
        }

        /// <summary>
        /// VideoMode crosses the boundary as its underlying integer value, so the managed enum
        /// members have to match the native constants.
        /// </summary>
        [DispId(22)]
        VideoMode VideoControlMode {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(22)]
            get ;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(22)]
            [param: In()]
            set ;
        }

        /// <summary>
        /// The out parameters list height before width, which is the reverse of GetRenderedFrame.
        /// The image bytes arrive as a SAFEARRAY of unsigned bytes that the marshaler turns into a
        /// managed Array.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(23)]
        ResultCode GetCurrentImageFromPaneId([In()] int paneId, [Out()] out int imageHeight, [Out()] out int imageWidth, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1), Out()] out Array imageBuffer);

        /// <summary>
        /// The tool tips go out as a SAFEARRAY of IDispatch pointers, so each element has to be a
        /// COM-visible object implementing ToolTipItem.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(24)]
        ResultCode SetToolTipStrings([In()] int lingerTime, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(ToolTipItem)), In()] Array toolTips);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(25)]
        ResultCode GetPaneAspectRatio([In()] int paneId, [Out()] out int offsetX, [Out()] out int offsetY, [Out()] out float paneAspect, [Out()] out float videoAspect);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(26)]
        ResultCode SetWindowPosition([In()] int Left, [In()] int Top, [In()] int width, [In()] int height);

        /// <summary>
        /// The result is an IDispatch pointer surfaced as object, so the caller has to cast it to a
        /// matching ComImport interface or use late binding. The interface name is passed as a
        /// BSTR.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetInterface([MarshalAs(UnmanagedType.BStr), In()] string interfaceName);

        /// <summary>
        /// Each argument, including the shared handle, crosses as a 32-bit integer exactly as
        /// declared. The Format value is passed through unchanged.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(28)]
        ResultCode InitializeSharedSurface([In()] int pSharedHandle, [In()] int width, [In()] int height, [In()] int adapterId, [In()] int Format);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(29)]
        ResultCode RenderFrame();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(30)]
        ResultCode IsDewarpFisheyeLens([In()] int paneId, [Out()] out int result);

        /// <summary>
        /// WarpType and IDLMountType cross as their underlying integer values.
        /// IsEptzAvailableAndSelected reports through the same WarpType enum.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(31)]
        ResultCode SetPreferredDeWarpSelection([In()] int paneId, [In()] WarpType DeWarpOption);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(32)]
        ResultCode SetPreferredMountType([In()] int paneId, [In()] IDLMountType MountTypeSelected);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(33)]
        ResultCode SetPaneCustomAudio([In()] int paneId, [MarshalAs(UnmanagedType.BStr), In()] string mediaURI);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(34)]
        ResultCode IsEptzAvailableAndSelected([In()] int paneId, [Out()] out int IsEptzAvailableAndSelected, [Out()] out WarpType WarpTypeAvailable);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(35)]
        ResultCode MediaStreamRenderVideo([In()] int paneId, [MarshalAs(UnmanagedType.BStr), In()] string videoUri);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(36)]
        ResultCode MediaStreamRenderAudio([In()] int paneId, [MarshalAs(UnmanagedType.BStr), In()] string audioUri);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(37)]
        ResultCode MediaStreamStopVideo([In()] int paneId);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(38)]
        ResultCode MediaStreamStopAudio([In()] int paneId);

        /// <summary>
        /// ComAliasName only records the type-library alias for pBitMask; marshaling follows the
        /// declared int type.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(39)]
        ResultCode SetBitMask([In()] int paneId, [ComAliasName("CalraNia.Sdk.INT_PTR"), In()] int pBitMask, [In()] int width, [In()] int height);

        /// <summary>
        /// Here width comes before height, the opposite of GetCurrentImageFromPaneId, so swapping
        /// the out variables silently transposes the dimensions.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(40)]
        ResultCode GetRenderedFrame([In()] int paneId, [In()] OverlayOptionsType OverlayOptionsType, [Out()] out int imageWidth, [Out()] out int imageHeight, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1), Out()] out Array imageBuffer);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(41)]
        ResultCode SetVideoControlMinimumSize([In()] int minimumWidth, [In()] int minimumHeight);

        /// <summary>
        /// The get and set methods for the frame expiry duration are separate methods, not a
        /// property, so each call is a distinct round trip with its own ResultCode.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(42)]
        ResultCode GetLiveFrameDuration([Out()] out int frameExpiryDuration);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(43)]
        ResultCode SetLiveFrameDuration([In()] int frameExpiryDuration);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(44)]
        ResultCode NotifyPendingConnections([In()] int connectionCount);

        /// <summary>
        /// The config is passed as a raw COM interface pointer, so the object has to implement
        /// ILiveImageCaptureStreamConfig as a COM-visible interface.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(45)]
        ResultCode StartLiveStreamCapture([MarshalAs(UnmanagedType.Interface), In()] ILiveImageCaptureStreamConfig config);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(46)]
        ResultCode StopLiveStreamCapture();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(48)]
        ResultCode GetPaneDetails([In()] int paneId, [In()] bool includeEmpty, [MarshalAs(UnmanagedType.Interface), Out()] out IVideoPaneDetails videoPaneDetails);

        /// <summary>
        /// All three strings come back as BSTRs that the marshaler copies into managed strings and
        /// then frees.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(49)]
        ResultCode GetCurrentDateTime([In()] int paneId, [MarshalAs(UnmanagedType.BStr), Out()] out string dateTimeUTC, [MarshalAs(UnmanagedType.BStr), Out()] out string dateTimeLocal, [MarshalAs(UnmanagedType.BStr), Out()] out string timeZone);

        /// <summary>
        /// The first array is a SAFEARRAY of 32-bit integers holding pane ids, and the last holds
        /// IDispatch elements typed as IVideoPaneDetails2. IsStreaming has no MarshalAs, so it uses
        /// the default VARIANT_BOOL marshaling.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(50)]
        ResultCode GetAutomationDetails([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4), Out()] out Array streamingPaneList, out bool IsStreaming, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(IVideoPaneDetails2)), Out()] out Array panes);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(51)]
        ResultCode GetPaneDetails([In()] int paneId, [In()] bool includeEmpty, [MarshalAs(UnmanagedType.Interface), Out()] out IVideoPaneDetails2 videoPaneDetails);

        /// <summary>
        /// This has the same shape as GetAutomationDetails, except that the pane array elements are
        /// typed as IVideoPaneDetails3.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(52)]
        ResultCode GetAutomationDetails2([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4), Out()] out Array streamingPaneList, out bool IsStreaming, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(IVideoPaneDetails3)), Out()] out Array panes);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(53)]
        ResultCode GetPaneDetails([In()] int paneId, [In()] bool includeEmpty, [MarshalAs(UnmanagedType.Interface), Out()] out IVideoPaneDetails3 videoPaneDetails);
    }
}
