/*
 * Declares two COM interfaces through which managed code drives a native video control. The
 * runtime wraps the native object in a runtime callable wrapper and routes each call in one of two
 * ways: through the vtable slot given by member order, or through IDispatch by DispId.
 * IVideoControl2 repeats every IVideoControl member with the same DispIds and signatures, then
 * adds DispIds 28 to 43, so its vtable starts with the same layout. Each method's ResultCode is
 * the native [out, retval] value, and a failing HRESULT surfaces as a COMException, so callers
 * must handle both.
 */
namespace CalraNia.Sdk {
    
    
    /// <summary>
    /// With ComImport and this Guid, casting a COM object to IVideoControl makes the runtime call
    /// QueryInterface for this IID, and the cast throws InvalidCastException if the object refuses
    /// it. FDual and FDispatchable mark the interface as deriving from IDispatch with a matching
    /// vtable. Declaration order therefore fixes each member's slot after the seven IUnknown and
    /// IDispatch slots, and inserting or reordering members sends every later call to the wrong
    /// native function.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("270DF344-48BF-4A41-B203-20114674294D")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))]
    public interface IVideoControl {
        
        /// <summary>
        /// The string crosses as a BSTR that the marshaler allocates for the call and frees
        /// afterwards, and a null string crosses as a null BSTR. Each DispId must match the native
        /// type library, because late-bound callers such as dynamic resolve members by that number
        /// and not by vtable position.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        CalraNia.Sdk.ResultCode SetPaneLayout([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string paneLayout);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        CalraNia.Sdk.ResultCode MediaStreamRender([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string mediaURI);
        
        /// <summary>
        /// Takes the same two arguments as MediaStreamRender plus a third int; all ints pass by
        /// value as 32-bit values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        CalraNia.Sdk.ResultCode MediaStreamRenderEx([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string mediaURI, [System.Runtime.InteropServices.InAttribute()] int adminPort);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        CalraNia.Sdk.ResultCode MediaStreamStop([System.Runtime.InteropServices.InAttribute()] int paneId);
        
        /// <summary>
        /// This call has no arguments, so the returned ResultCode and any thrown COMException are
        /// the only signs of how it went.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        CalraNia.Sdk.ResultCode MediaStreamStopAll();
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        CalraNia.Sdk.ResultCode Resize();
        
        /// <summary>
        /// paneId is an out int, so the native side writes into a 4-byte location supplied by the
        /// caller; check the ResultCode before trusting the value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        CalraNia.Sdk.ResultCode GetPaneIdFromPoint([System.Runtime.InteropServices.InAttribute()] int xPos, [System.Runtime.InteropServices.InAttribute()] int yPos, out int paneId);
        
        /// <summary>
        /// The PanePermissions enum crosses by value as its underlying integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        CalraNia.Sdk.ResultCode SetPanePermissions([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] CalraNia.Sdk.PanePermissions PanePermissions);
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        CalraNia.Sdk.ResultCode SuspendVideo();
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        CalraNia.Sdk.ResultCode ResumeVideo();
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        CalraNia.Sdk.ResultCode SetBandwidthLimit([System.Runtime.InteropServices.InAttribute()] int limit);
        
        /// <summary>
        /// The out details object arrives as an interface pointer wrapped in a runtime callable
        /// wrapper. Marshal.ReleaseComObject releases it early; otherwise it is released when the
        /// wrapper is collected.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        CalraNia.Sdk.ResultCode GetPaneDetails([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out CalraNia.Sdk.IVideoPaneDetails videoPaneDetails);
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        CalraNia.Sdk.ResultCode AudioStreamStart([System.Runtime.InteropServices.InAttribute()] int paneId);
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        CalraNia.Sdk.ResultCode AudioStreamStop();
        
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        CalraNia.Sdk.ResultCode AudioStreamPause();
        
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        CalraNia.Sdk.ResultCode AudioStreamPlay();
        
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        CalraNia.Sdk.ResultCode AudioStreamVolume([System.Runtime.InteropServices.InAttribute()] int Volume);
        
        /// <summary>
        /// A getter-only property takes a single vtable slot. By default a bool in a COM interface
        /// marshals as a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        bool VideoDeviceStatus {
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        bool AudioDeviceStatus {
            get;
        }
        
        /// <summary>
        /// A read-write property takes two consecutive vtable slots, getter first and then setter,
        /// so reordering get and set shifts the slots just as reordering methods does.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        bool VideoSuspension {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        bool InvestigatorMode {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The VideoMode value crosses as its underlying integer in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        CalraNia.Sdk.VideoMode VideoControlMode {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// imageBuffer comes back as a SAFEARRAY of VT_UI1 converted into a managed array of bytes,
        /// typed as System.Array; for a one-dimensional SAFEARRAY, cast it to byte[] to index it.
        /// Height comes before width here, the reverse of GetRenderedFrame, so positional out
        /// arguments copied between the two calls would swap the dimensions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        CalraNia.Sdk.ResultCode GetCurrentImageFromPaneId([System.Runtime.InteropServices.InAttribute()] int paneId, out int imageHeight, out int imageWidth, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] out System.Array imageBuffer);
        
        /// <summary>
        /// toolTips is marshaled as a SAFEARRAY of IDispatch pointers, so each element must be a
        /// COM-visible object such as a ToolTipItem. The SAFEARRAY carries the element count
        /// itself, so no separate length is passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        CalraNia.Sdk.ResultCode SetToolTipStrings([System.Runtime.InteropServices.InAttribute()] int lingerTime, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(CalraNia.Sdk.ToolTipItem))] System.Array toolTips);
        
        /// <summary>
        /// Returns two ints followed by two 4-byte floats through out parameters, in the order
        /// offsetX, offsetY, paneAspect, videoAspect.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        CalraNia.Sdk.ResultCode GetPaneAspectRatio([System.Runtime.InteropServices.InAttribute()] int paneId, out int offsetX, out int offsetY, out float paneAspect, out float videoAspect);
        
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        CalraNia.Sdk.ResultCode SetWindowPosition([System.Runtime.InteropServices.InAttribute()] int Left, [System.Runtime.InteropServices.InAttribute()] int Top, [System.Runtime.InteropServices.InAttribute()] int width, [System.Runtime.InteropServices.InAttribute()] int height);
        
        /// <summary>
        /// The result is marshaled as an IDispatch pointer and surfaces as object. Casting it to a
        /// ComImport interface performs a QueryInterface, so casting to an interface the object
        /// does not support throws InvalidCastException.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        object GetInterface([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string interfaceName);
    }
    
    /// <summary>
    /// IVideoControl2 has its own Guid, so casting to it queries a different IID than
    /// IVideoControl, and an object that implements only the first interface fails this cast.
    /// Unlike IVideoControl, its TypeLibType flags omit FNonExtensible. Inheriting from
    /// IVideoControl does not place the base members in this vtable, which is why each one is
    /// redeclared with new in the same order.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("E60E1C97-5577-4755-97FA-A195B685B45C")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))]
    public interface IVideoControl2 : CalraNia.Sdk.IVideoControl {
        
        /// <summary>
        /// The redeclared members with DispIds 1 to 27 must match the base members in order,
        /// signature, marshaling and DispId. Calling a base member through an IVideoControl2
        /// reference uses this interface's slot, so any mismatch would reach a different native
        /// function than the same call made through IVideoControl.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        new CalraNia.Sdk.ResultCode SetPaneLayout([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string paneLayout);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        new CalraNia.Sdk.ResultCode MediaStreamRender([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string mediaURI);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        new CalraNia.Sdk.ResultCode MediaStreamRenderEx([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string mediaURI, [System.Runtime.InteropServices.InAttribute()] int adminPort);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        new CalraNia.Sdk.ResultCode MediaStreamStop([System.Runtime.InteropServices.InAttribute()] int paneId);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        new CalraNia.Sdk.ResultCode MediaStreamStopAll();
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        new CalraNia.Sdk.ResultCode Resize();
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        new CalraNia.Sdk.ResultCode GetPaneIdFromPoint([System.Runtime.InteropServices.InAttribute()] int xPos, [System.Runtime.InteropServices.InAttribute()] int yPos, out int paneId);
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        new CalraNia.Sdk.ResultCode SetPanePermissions([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] CalraNia.Sdk.PanePermissions PanePermissions);
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        new CalraNia.Sdk.ResultCode SuspendVideo();
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        new CalraNia.Sdk.ResultCode ResumeVideo();
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        new CalraNia.Sdk.ResultCode SetBandwidthLimit([System.Runtime.InteropServices.InAttribute()] int limit);
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        new CalraNia.Sdk.ResultCode GetPaneDetails([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out CalraNia.Sdk.IVideoPaneDetails videoPaneDetails);
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        new CalraNia.Sdk.ResultCode AudioStreamStart([System.Runtime.InteropServices.InAttribute()] int paneId);
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        new CalraNia.Sdk.ResultCode AudioStreamStop();
        
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        new CalraNia.Sdk.ResultCode AudioStreamPause();
        
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        new CalraNia.Sdk.ResultCode AudioStreamPlay();
        
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        new CalraNia.Sdk.ResultCode AudioStreamVolume([System.Runtime.InteropServices.InAttribute()] int Volume);
        
        /// <summary>
        /// This redeclared property keeps the single getter slot it has in the base interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        new bool VideoDeviceStatus {
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        new bool AudioDeviceStatus {
            get;
        }
        
        /// <summary>
        /// Redeclared read-write properties keep the getter-then-setter slot pair of the base
        /// interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        new bool VideoSuspension {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        new bool InvestigatorMode {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        new CalraNia.Sdk.VideoMode VideoControlMode {
            get;
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        new CalraNia.Sdk.ResultCode GetCurrentImageFromPaneId([System.Runtime.InteropServices.InAttribute()] int paneId, out int imageHeight, out int imageWidth, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] out System.Array imageBuffer);
        
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        new CalraNia.Sdk.ResultCode SetToolTipStrings([System.Runtime.InteropServices.InAttribute()] int lingerTime, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(CalraNia.Sdk.ToolTipItem))] System.Array toolTips);
        
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        new CalraNia.Sdk.ResultCode GetPaneAspectRatio([System.Runtime.InteropServices.InAttribute()] int paneId, out int offsetX, out int offsetY, out float paneAspect, out float videoAspect);
        
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        new CalraNia.Sdk.ResultCode SetWindowPosition([System.Runtime.InteropServices.InAttribute()] int Left, [System.Runtime.InteropServices.InAttribute()] int Top, [System.Runtime.InteropServices.InAttribute()] int width, [System.Runtime.InteropServices.InAttribute()] int height);
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        new object GetInterface([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string interfaceName);
        
        /// <summary>
        /// Members from here on exist only on IVideoControl2. InitializeSharedSurface sits at
        /// vtable index 37 (zero-based), after 7 IUnknown and IDispatch slots, 22 methods, 2
        /// getter-only properties and 3 read-write properties that take 6 slots, so 7 + 22 + 2 + 6
        /// = 37. All five arguments, including pSharedHandle and Format, cross as 32-bit ints.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        CalraNia.Sdk.ResultCode InitializeSharedSurface([System.Runtime.InteropServices.InAttribute()] int pSharedHandle, [System.Runtime.InteropServices.InAttribute()] int width, [System.Runtime.InteropServices.InAttribute()] int height, [System.Runtime.InteropServices.InAttribute()] int adapterId, [System.Runtime.InteropServices.InAttribute()] int Format);
        
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        CalraNia.Sdk.ResultCode RenderFrame();
        
        /// <summary>
        /// result is an out int, not a bool, so callers read it as a 32-bit integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        CalraNia.Sdk.ResultCode IsDewarpFisheyeLens([System.Runtime.InteropServices.InAttribute()] int paneId, out int result);
        
        /// <summary>
        /// Enum arguments such as WarpType here and IDLMountType below cross by value as their
        /// underlying integers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        CalraNia.Sdk.ResultCode SetPreferredDeWarpSelection([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] CalraNia.Sdk.WarpType DeWarpOption);
        
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        CalraNia.Sdk.ResultCode SetPreferredMountType([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] CalraNia.Sdk.IDLMountType MountTypeSelected);
        
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        CalraNia.Sdk.ResultCode SetPaneCustomAudio([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string mediaURI);
        
        /// <summary>
        /// Returns two values through out parameters, an int and a WarpType. The int shares its
        /// name with the method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        CalraNia.Sdk.ResultCode IsEptzAvailableAndSelected([System.Runtime.InteropServices.InAttribute()] int paneId, out int IsEptzAvailableAndSelected, out CalraNia.Sdk.WarpType WarpTypeAvailable);
        
        /// <summary>
        /// These four calls take a pane id, with a BSTR URI for the render calls; their DispIds
        /// follow on consecutively from SetPaneCustomAudio.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        CalraNia.Sdk.ResultCode MediaStreamRenderVideo([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string videoUri);
        
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        CalraNia.Sdk.ResultCode MediaStreamRenderAudio([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string audioUri);
        
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        CalraNia.Sdk.ResultCode MediaStreamStopVideo([System.Runtime.InteropServices.InAttribute()] int paneId);
        
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        CalraNia.Sdk.ResultCode MediaStreamStopAudio([System.Runtime.InteropServices.InAttribute()] int paneId);
        
        /// <summary>
        /// ComAliasName records the type library alias INT_PTR for pBitMask, while in this
        /// declaration the value crosses as an int; width and height follow as two more ints.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        CalraNia.Sdk.ResultCode SetBitMask([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("CalraNia.Sdk.INT_PTR")] int pBitMask, [System.Runtime.InteropServices.InAttribute()] int width, [System.Runtime.InteropServices.InAttribute()] int height);
        
        /// <summary>
        /// The OverlayOptionsType enum crosses by value. Width comes before height here, and the
        /// buffer uses the same VT_UI1 SAFEARRAY conversion as GetCurrentImageFromPaneId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        CalraNia.Sdk.ResultCode GetRenderedFrame([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] CalraNia.Sdk.OverlayOptionsType OverlayOptionsType, out int imageWidth, out int imageHeight, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] out System.Array imageBuffer);
        
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        CalraNia.Sdk.ResultCode SetVideoControlMinimumSize([System.Runtime.InteropServices.InAttribute()] int minimumWidth, [System.Runtime.InteropServices.InAttribute()] int minimumHeight);
        
        /// <summary>
        /// Get and set of the frame expiry duration are exposed as a pair of methods rather than a
        /// property, so each pair takes two ordinary method slots and returns a ResultCode.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        CalraNia.Sdk.ResultCode GetLiveFrameDuration(out int frameExpiryDuration);
        
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        CalraNia.Sdk.ResultCode SetLiveFrameDuration([System.Runtime.InteropServices.InAttribute()] int frameExpiryDuration);
    }
}
