/*
 * Declares the managed view of a native video control's COM dual interface, extending
 * IVideoControl5 with pane layout, per-pane stream rendering and stopping, audio playback, frame
 * and image capture, fisheye dewarp settings, shared-surface rendering and live capture. No code
 * runs here: each member call is routed by the runtime to the native object behind a runtime
 * callable wrapper, either through its vtable slot or through IDispatch by its DispId. Strings
 * cross as BSTRs, arrays as SAFEARRAYs and object parameters as COM interface pointers, and the
 * interop marshaler converts them in both directions. Most members return a ResultCode, but none
 * is marked PreserveSig, so a failing native HRESULT surfaces as a COMException instead, and
 * callers have two failure paths to handle.
 */
namespace CalraNia.Sdk {
    /// <summary>
    /// ComImport means no managed class implements this interface. Instances come from casting a
    /// COM object's wrapper, and that cast runs QueryInterface with the Guid below. FDual together
    /// with FDispatchable lets callers bind early through the vtable or late through IDispatch.
    /// FNonExtensible says the dispatch side exposes only the listed members. Member order fixes
    /// the vtable slots used by early-bound calls, so inserting, removing or reordering members
    /// shifts every later slot and sends calls to the wrong native method.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("30C60ACE-A1D5-4026-BB2B-B1AAD7EBD367")]
    public interface IVideoControl6 : IVideoControl5 {
        /// <summary>
        /// The layout string is copied into a freshly allocated BSTR for the call and freed by the
        /// marshaler once the call returns. Under COM ownership rules the native side must copy the
        /// text if it wants to keep it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        ResultCode SetPaneLayout([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string paneLayout);
        
        /// <summary>
        /// Takes the target pane id and a URI. The URI is marshaled as a BSTR in the same way as
        /// SetPaneLayout's argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        ResultCode MediaStreamRender([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string mediaURI);
        
        /// <summary>
        /// This is a separate member with its own DispId, not an overload of MediaStreamRender.
        /// Late-bound callers reach it by its own name, and it adds an adminPort integer after the
        /// same two inputs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        ResultCode MediaStreamRenderEx([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string mediaURI, [System.Runtime.InteropServices.InAttribute()] int adminPort);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        ResultCode MediaStreamStop([System.Runtime.InteropServices.InAttribute()] int paneId);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        ResultCode MediaStreamStopAll();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        ResultCode Resize();
        
        /// <summary>
        /// The pane id comes back through an out parameter, which the marshaler copies to the
        /// caller only when the native call succeeds. If the HRESULT fails, an exception propagates
        /// and the caller's variable is never assigned by this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        ResultCode GetPaneIdFromPoint([System.Runtime.InteropServices.InAttribute()] int xPos, [System.Runtime.InteropServices.InAttribute()] int yPos, out int paneId);
        
        /// <summary>
        /// Enum parameters such as PanePermissions cross as their underlying integer, so the native
        /// side receives whatever number is cast in, including values that match no named member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        ResultCode SetPanePermissions([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] PanePermissions PanePermissions);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        ResultCode SuspendVideo();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        ResultCode ResumeVideo();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        ResultCode SetBandwidthLimit([System.Runtime.InteropServices.InAttribute()] int limit);
        
        /// <summary>
        /// This is one of three GetPaneDetails overloads, at DispIds 12, 48 and 51. C# picks among
        /// them by parameter list, and late-bound callers should address them by DispId because all
        /// three share one name. The returned pointer is wrapped in a runtime callable wrapper,
        /// which holds a native reference until it is collected or released with
        /// Marshal.ReleaseComObject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        ResultCode GetPaneDetails([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out IVideoPaneDetails videoPaneDetails);
        
        /// <summary>
        /// AudioStreamStart takes a pane id. The stop, pause, play and volume calls that follow
        /// identify no pane in their signatures.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        ResultCode AudioStreamStart([System.Runtime.InteropServices.InAttribute()] int paneId);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        ResultCode AudioStreamStop();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        ResultCode AudioStreamPause();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        ResultCode AudioStreamPlay();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        ResultCode AudioStreamVolume([System.Runtime.InteropServices.InAttribute()] int Volume);
        
        /// <summary>
        /// Read-only, so only a getter exists. A bool in a COM interface marshals as VARIANT_BOOL
        /// by default, where native true is -1 and false is 0, and the marshaler maps any nonzero
        /// value to true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        bool VideoDeviceStatus {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(18)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        bool AudioDeviceStatus {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(19)]
            get;
        }
        
        /// <summary>
        /// The getter and setter share DispId 20. IDispatch tells them apart by the property-get or
        /// property-put invocation flag, while early-bound calls use separate vtable slots in the
        /// get-then-set order declared here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        bool VideoSuspension {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(20)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(20)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A settable bool with the same get/put pairing as VideoSuspension. The setter's value
        /// crosses as VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        bool InvestigatorMode {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(21)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(21)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Uses the same get/put pairing, but the value is the VideoMode enum, which crosses as its
        /// underlying integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        VideoMode VideoControlMode {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(22)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(22)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The outputs come back height first, then width, while GetRenderedFrame returns width
        /// first, then height. Both are ints, so swapping them still compiles. The pixels arrive as
        /// a SAFEARRAY of unsigned bytes that the marshaler turns into a System.Array of byte, and
        /// this signature does not describe the pixel layout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        ResultCode GetCurrentImageFromPaneId([System.Runtime.InteropServices.InAttribute()] int paneId, out int imageHeight, out int imageWidth, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] out System.Array imageBuffer);
        
        /// <summary>
        /// Every element of toolTips must be an object exposing IDispatch, declared as ToolTipItem.
        /// The marshaler builds a SAFEARRAY of VT_DISPATCH pointers from them. lingerTime is a
        /// plain int whose unit is not stated here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        ResultCode SetToolTipStrings([System.Runtime.InteropServices.InAttribute()] int lingerTime, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(ToolTipItem))] System.Array toolTips);
        
        /// <summary>
        /// One call returns four values: two integer offsets and two single-precision aspect
        /// values, one for the pane and one for the video.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        ResultCode GetPaneAspectRatio([System.Runtime.InteropServices.InAttribute()] int paneId, out int offsetX, out int offsetY, out float paneAspect, out float videoAspect);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        ResultCode SetWindowPosition([System.Runtime.InteropServices.InAttribute()] int Left, [System.Runtime.InteropServices.InAttribute()] int Top, [System.Runtime.InteropServices.InAttribute()] int width, [System.Runtime.InteropServices.InAttribute()] int height);
        
        /// <summary>
        /// This is the only method here whose return value is not a ResultCode. The native result
        /// is an IDispatch pointer handed back as object. Casting it to a specific interface runs
        /// QueryInterface and throws InvalidCastException if that interface is absent, and a
        /// failing HRESULT still raises an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetInterface([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string interfaceName);
        
        /// <summary>
        /// The handle, size, adapter and format all cross as 32-bit ints. Format is a plain number
        /// rather than an enum, so the compiler checks nothing about its value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        ResultCode InitializeSharedSurface([System.Runtime.InteropServices.InAttribute()] int pSharedHandle, [System.Runtime.InteropServices.InAttribute()] int width, [System.Runtime.InteropServices.InAttribute()] int height, [System.Runtime.InteropServices.InAttribute()] int adapterId, [System.Runtime.InteropServices.InAttribute()] int Format);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        ResultCode RenderFrame();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        ResultCode IsDewarpFisheyeLens([System.Runtime.InteropServices.InAttribute()] int paneId, out int result);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        ResultCode SetPreferredDeWarpSelection([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] WarpType DeWarpOption);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        ResultCode SetPreferredMountType([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] IDLMountType MountTypeSelected);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        ResultCode SetPaneCustomAudio([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string mediaURI);

        /// <summary>
        /// Two outputs come back: an int flag whose parameter name matches the method name, and the
        /// WarpType that is available. The WarpType crosses as an integer and may hold a value with
        /// no named member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        ResultCode IsEptzAvailableAndSelected([System.Runtime.InteropServices.InAttribute()] int paneId, out int IsEptzAvailableAndSelected, out WarpType WarpTypeAvailable);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        ResultCode MediaStreamRenderVideo([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string videoUri);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        ResultCode MediaStreamRenderAudio([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string audioUri);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        ResultCode MediaStreamStopVideo([System.Runtime.InteropServices.InAttribute()] int paneId);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        ResultCode MediaStreamStopAudio([System.Runtime.InteropServices.InAttribute()] int paneId);
        
        /// <summary>
        /// ComAliasName only records the type-library alias name of pBitMask and does not change
        /// marshaling, which follows the declared int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        ResultCode SetBitMask([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("CalraNia.Sdk.INT_PTR")] int pBitMask, [System.Runtime.InteropServices.InAttribute()] int width, [System.Runtime.InteropServices.InAttribute()] int height);
        
        /// <summary>
        /// Width comes before height here, the reverse of GetCurrentImageFromPaneId. The overlay
        /// option is an enum passed as its integer value, and the image buffer arrives as a byte
        /// SAFEARRAY in the same form as that method's buffer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        ResultCode GetRenderedFrame([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] OverlayOptionsType OverlayOptionsType, out int imageWidth, out int imageHeight, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] out System.Array imageBuffer);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        ResultCode SetVideoControlMinimumSize([System.Runtime.InteropServices.InAttribute()] int minimumWidth, [System.Runtime.InteropServices.InAttribute()] int minimumHeight);
        
        /// <summary>
        /// The getter and setter pair is expressed as two methods rather than a property, so each
        /// has its own DispId, 42 and 43. The unit of frameExpiryDuration is not shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        ResultCode GetLiveFrameDuration(out int frameExpiryDuration);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        ResultCode SetLiveFrameDuration([System.Runtime.InteropServices.InAttribute()] int frameExpiryDuration);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        ResultCode NotifyPendingConnections([System.Runtime.InteropServices.InAttribute()] int connectionCount);
        
        /// <summary>
        /// config crosses as a COM interface pointer. A managed object passed here is exposed
        /// through a COM callable wrapper, and because COM lets the callee AddRef and keep a
        /// pointer, the object can outlive the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        ResultCode StartLiveStreamCapture([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ILiveImageCaptureStreamConfig config);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        ResultCode StopLiveStreamCapture();

        /// <summary>
        /// includeEmpty crosses as VARIANT_BOOL. This overload and the one at DispId 51 take the
        /// same inputs and differ only in the out type, so the declared type of the variable passed
        /// with out decides which native member runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        ResultCode GetPaneDetails([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] bool includeEmpty, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out IVideoPaneDetails videoPaneDetails);

        /// <summary>
        /// The callee allocates all three results as BSTRs. The marshaler converts each one to a
        /// managed string and frees the native copy. This signature does not define the text format
        /// of any of them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        ResultCode GetCurrentDateTime([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string dateTimeUTC, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string dateTimeLocal, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string timeZone);

        /// <summary>
        /// streamingPaneList returns as a SAFEARRAY of 32-bit ints, and IsStreaming returns as
        /// VARIANT_BOOL. panes returns as a SAFEARRAY of dispatch pointers typed
        /// IVideoPaneDetails2, and each of its elements becomes its own runtime callable wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        ResultCode GetAutomationDetails([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)] out System.Array streamingPaneList, out bool IsStreaming, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(IVideoPaneDetails2))] out System.Array panes);

        /// <summary>
        /// This overload is selected when the out variable is declared as IVideoPaneDetails2 rather
        /// than IVideoPaneDetails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        ResultCode GetPaneDetails([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] bool includeEmpty, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out IVideoPaneDetails2 videoPaneDetails);

    }
}
