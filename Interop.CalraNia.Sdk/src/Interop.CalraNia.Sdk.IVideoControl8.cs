/*
 * Declares the COM contract a managed host uses to drive a native video control: loading layouts
 * and streams into numbered panes, reading pane state and frames, and adjusting audio, dewarping,
 * overlays and window placement. The interface extends IVideoControl7, so a reference of this type
 * also exposes that contract's members. Every member here is runtime-implemented, so each call
 * passes through the COM wrapper to the native object and has no managed body. Many members take a
 * paneId to pick the target pane, and results come back through out parameters, SafeArrays and
 * BSTR strings.
 */
namespace CalraNia.Sdk
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID is the interface identifier the runtime asks for when a COM object is cast to this
    /// type, so changing it makes that cast fail. FDual makes each member reachable both through
    /// the vtable and through IDispatch by its DispId.
    /// </summary>
    [Guid("0F21F359-AB84-41E8-9A78-36D110E6D2F9")]
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable))]
    [ComImport()]
    public interface IVideoControl8 : CalraNia.Sdk.IVideoControl7
    {
        /// <summary>
        /// Without PreserveSig, the runtime treats the native return as an HRESULT and throws a
        /// COMException when it signals failure. The ResultCode seen here is the native retval. The
        /// layout string is marshaled as a BSTR and is interpreted only on the native side.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode SetPaneLayout([MarshalAs(UnmanagedType.BStr)] [In()] string paneLayout);
        
        /// <summary>
        /// Renders the stream named by mediaURI into the pane given by paneId.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode MediaStreamRender([In()] int paneId, [MarshalAs(UnmanagedType.BStr)] [In()] string mediaURI);
        
        /// <summary>
        /// Same call shape as MediaStreamRender, plus an adminPort passed through as a plain int.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode MediaStreamRenderEx([In()] int paneId, [MarshalAs(UnmanagedType.BStr)] [In()] string mediaURI, [In()] int adminPort);
        
        /// <summary>
        /// Stops one pane by id, whereas MediaStreamStopAll takes no pane and so applies across the
        /// control.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode MediaStreamStop([In()] int paneId);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode MediaStreamStopAll();
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode Resize();
        
        /// <summary>
        /// Maps a point to a pane id. The out value is copied back only when the call returns, so
        /// after an exception paneId holds no result from the control.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode GetPaneIdFromPoint([In()] int xPos, [In()] int yPos, out int paneId);
        
        /// <summary>
        /// The PanePermissions enum crosses the boundary as its underlying integer value.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode SetPanePermissions([In()] int paneId, [In()] CalraNia.Sdk.PanePermissions PanePermissions);
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode SuspendVideo();
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode ResumeVideo();
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode SetBandwidthLimit([In()] int limit);
        
        /// <summary>
        /// First of four GetPaneDetails overloads, carrying DispIds 12, 48, 51 and 53. IDispatch
        /// cannot tell overloads apart by signature, so late-bound callers must choose one by its
        /// DispId. The returned interface arrives wrapped in a runtime callable wrapper.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode GetPaneDetails([In()] int paneId, [MarshalAs(UnmanagedType.Interface)] out CalraNia.Sdk.IVideoPaneDetails videoPaneDetails);
        
        /// <summary>
        /// Audio starts for a chosen pane, while the stop, pause, play and volume calls below take
        /// no pane id.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode AudioStreamStart([In()] int paneId);
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode AudioStreamStop();
        
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode AudioStreamPause();
        
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode AudioStreamPlay();
        
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode AudioStreamVolume([In()] int Volume);
        
        /// <summary>
        /// Read-only status flag. The property and its getter carry the same DispId, so late-bound
        /// callers reach it as a property get on id 18.
        /// </summary>
        [DispId(18)]
        bool VideoDeviceStatus {
            [DispId(18)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(19)]
        bool AudioDeviceStatus {
            [DispId(19)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Read-write flag. The getter and setter share DispId 20 and are told apart by the
        /// IDispatch invoke kind.
        /// </summary>
        [DispId(20)]
        bool VideoSuspension {
            [DispId(20)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(20)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        [DispId(21)]
        bool InvestigatorMode {
            [DispId(21)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(21)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The VideoMode value crosses the boundary as its underlying integer in both directions.
        /// </summary>
        [DispId(22)]
        CalraNia.Sdk.VideoMode VideoControlMode {
            [DispId(22)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(22)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Height comes before width here, while GetRenderedFrame returns width before height, so
        /// callers must match outputs by position and not by habit. The VT_UI1 SafeArray comes back
        /// typed only as System.Array and must be cast or copied before its bytes can be read.
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode GetCurrentImageFromPaneId([In()] int paneId, out int imageHeight, out int imageWidth, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] out System.Array imageBuffer);
        
        /// <summary>
        /// The tool tips travel as a SafeArray of IDispatch elements described by ToolTipItem, and
        /// lingerTime is passed as a plain int.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode SetToolTipStrings([In()] int lingerTime, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(ToolTipItem))] [In()] System.Array toolTips);
        
        /// <summary>
        /// Fills four outputs in one call: integer offsets plus the pane's and the video's aspect
        /// ratios as floats.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode GetPaneAspectRatio([In()] int paneId, out int offsetX, out int offsetY, out float paneAspect, out float videoAspect);
        
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode SetWindowPosition([In()] int Left, [In()] int Top, [In()] int width, [In()] int height);
        
        /// <summary>
        /// The result is marshaled as an IDispatch pointer and typed object, so callers cast it to
        /// a known interface or use late binding. Which interface comes back is selected by the
        /// name string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object GetInterface([MarshalAs(UnmanagedType.BStr)] [In()] string interfaceName);
        
        /// <summary>
        /// The shared handle is passed in a plain int, together with the surface size, adapter id
        /// and Format value.
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode InitializeSharedSurface([In()] int pSharedHandle, [In()] int width, [In()] int height, [In()] int adapterId, [In()] int Format);
        
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode RenderFrame();
        
        /// <summary>
        /// The answer is reported in an int out parameter, not a bool.
        /// </summary>
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode IsDewarpFisheyeLens([In()] int paneId, out int result);
        
        /// <summary>
        /// The preferred dewarp option and mount type are set per pane, each as an enum value
        /// passed by its integer.
        /// </summary>
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode SetPreferredDeWarpSelection([In()] int paneId, [In()] CalraNia.Sdk.WarpType DeWarpOption);
        
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode SetPreferredMountType([In()] int paneId, [In()] CalraNia.Sdk.IDLMountType MountTypeSelected);
        
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode SetPaneCustomAudio([In()] int paneId, [MarshalAs(UnmanagedType.BStr)] [In()] string mediaURI);
        
        /// <summary>
        /// Returns two outputs together: an int flag for availability and selection, and the
        /// WarpType found for the pane.
        /// </summary>
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode IsEptzAvailableAndSelected([In()] int paneId, out int IsEptzAvailableAndSelected, out CalraNia.Sdk.WarpType WarpTypeAvailable);
        
        /// <summary>
        /// The separate video and audio render and stop calls address one media kind in a pane,
        /// unlike MediaStreamRender and MediaStreamStop, which take a single URI or only the pane.
        /// </summary>
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode MediaStreamRenderVideo([In()] int paneId, [MarshalAs(UnmanagedType.BStr)] [In()] string videoUri);
        
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode MediaStreamRenderAudio([In()] int paneId, [MarshalAs(UnmanagedType.BStr)] [In()] string audioUri);
        
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode MediaStreamStopVideo([In()] int paneId);
        
        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode MediaStreamStopAudio([In()] int paneId);
        
        /// <summary>
        /// ComAliasName records the native INT_PTR type, but the mask address is passed in an int.
        /// Width and height describe the mask's dimensions.
        /// </summary>
        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode SetBitMask([In()] int paneId, [ComAliasName("CalraNia.Sdk.INT_PTR")] [In()] int pBitMask, [In()] int width, [In()] int height);
        
        /// <summary>
        /// Width precedes height here, the reverse of GetCurrentImageFromPaneId. OverlayOptionsType
        /// selects which overlays the returned frame includes.
        /// </summary>
        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode GetRenderedFrame([In()] int paneId, [In()] CalraNia.Sdk.OverlayOptionsType OverlayOptionsType, out int imageWidth, out int imageHeight, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] out System.Array imageBuffer);
        
        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode SetVideoControlMinimumSize([In()] int minimumWidth, [In()] int minimumHeight);
        
        /// <summary>
        /// Getter half of a pair with SetLiveFrameDuration. Both exchange frameExpiryDuration as an
        /// int.
        /// </summary>
        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode GetLiveFrameDuration(out int frameExpiryDuration);
        
        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode SetLiveFrameDuration([In()] int frameExpiryDuration);
        
        /// <summary>
        /// Passes a count to the control and returns only a ResultCode.
        /// </summary>
        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode NotifyPendingConnections([In()] int connectionCount);
        
        /// <summary>
        /// The config object is handed to native code as a COM interface pointer.
        /// StopLiveStreamCapture below takes no arguments.
        /// </summary>
        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode StartLiveStreamCapture([MarshalAs(UnmanagedType.Interface)] [In()] CalraNia.Sdk.ILiveImageCaptureStreamConfig config);
        
        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode StopLiveStreamCapture();
        
        /// <summary>
        /// Adds an includeEmpty flag to the basic GetPaneDetails, which is why it carries its own
        /// DispId, 48.
        /// </summary>
        [DispId(48)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode GetPaneDetails([In()] int paneId, [In()] bool includeEmpty, [MarshalAs(UnmanagedType.Interface)] out CalraNia.Sdk.IVideoPaneDetails videoPaneDetails);
        
        /// <summary>
        /// All three outputs are BSTRs that the marshaler converts to managed strings.
        /// </summary>
        [DispId(49)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode GetCurrentDateTime([In()] int paneId, [MarshalAs(UnmanagedType.BStr)] out string dateTimeUTC, [MarshalAs(UnmanagedType.BStr)] out string dateTimeLocal, [MarshalAs(UnmanagedType.BStr)] out string timeZone);
        
        /// <summary>
        /// streamingPaneList is a VT_I4 SafeArray of ints. The panes array holds IDispatch elements
        /// described by IVideoPaneDetails2, the same type the DispId 51 GetPaneDetails overload
        /// returns.
        /// </summary>
        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode GetAutomationDetails([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)] out System.Array streamingPaneList, out bool IsStreaming, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(IVideoPaneDetails2))] out System.Array panes);
        
        [DispId(51)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode GetPaneDetails([In()] int paneId, [In()] bool includeEmpty, [MarshalAs(UnmanagedType.Interface)] out CalraNia.Sdk.IVideoPaneDetails2 videoPaneDetails);
        
        /// <summary>
        /// Same outputs as GetAutomationDetails, except the pane entries are described by
        /// IVideoPaneDetails3, matching the DispId 53 GetPaneDetails overload.
        /// </summary>
        [DispId(52)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode GetAutomationDetails2([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)] out System.Array streamingPaneList, out bool IsStreaming, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(IVideoPaneDetails3))] out System.Array panes);
        
        [DispId(53)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode GetPaneDetails([In()] int paneId, [In()] bool includeEmpty, [MarshalAs(UnmanagedType.Interface)] out CalraNia.Sdk.IVideoPaneDetails3 videoPaneDetails);
        
        /// <summary>
        /// Takes no arguments. SetDragDropHighlighting below is the per-pane call that carries a
        /// highlight type.
        /// </summary>
        [DispId(54)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode SignalDragInitiated();
        
        /// <summary>
        /// Elapsed time since the last PTZ action is returned as an int out value for the given
        /// pane.
        /// </summary>
        [DispId(55)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode GetTimeSinceLastPtzAction([In()] int paneId, out int timeSinceLastAction);
        
        /// <summary>
        /// Takes only the pane id and returns a ResultCode.
        /// </summary>
        [DispId(56)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode ClearPane([In()] int paneId);
        
        [DispId(57)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CalraNia.Sdk.ResultCode SetDragDropHighlighting([In()] int paneId, [In()] CalraNia.Sdk.DragDropHighlightType highlightType);
    }
}
