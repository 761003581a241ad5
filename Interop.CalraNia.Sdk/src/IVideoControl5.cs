/*
 * Declares the managed view of a COM dual interface, extending IVideoControl4, so that .NET code
 * can call an unmanaged control object through the runtime's COM interop. No member has a managed
 * body. The InternalCall marker and ComImport hand each call to the COM object, and each DispId
 * gives late-bound IDispatch callers a number to invoke it by. Every method except GetInterface
 * returns a ResultCode, and further results come back through out parameters. Strings cross as
 * BSTRs, pixel buffers as SAFEARRAYs of VT_UI1, and objects as COM interface or IDispatch
 * pointers.
 */
namespace CalraNia.Sdk {
  #pragma warning disable 109
  
  
  /// <summary>
  /// A cast to this interface asks the object for it with this IID through QueryInterface, so the
  /// Guid must match the one the unmanaged object answers to. The flags mark the interface as dual,
  /// so it can be reached through its vtable or through IDispatch. They also mark it as
  /// non-extensible and dispatchable. ComImport tells the runtime that the implementation lives in
  /// the unmanaged object.
  /// </summary>
  [System.Runtime.InteropServices.GuidAttribute("F2ECD24B-FA3F-4018-9DA2-4ABCCB39E37D")]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  [System.Runtime.InteropServices.ComImportAttribute()]
  public interface IVideoControl5 : IVideoControl4 {
    /// <summary>
    /// The layout string is marshalled as a BSTR, and In marks it as input only, so nothing is
    /// written back. No member here carries PreserveSig. The declared ResultCode is therefore the
    /// COM retval, and a failing HRESULT surfaces as an exception instead of a returned code.
    /// Callers need to handle both.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode SetPaneLayout([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string paneLayout);
    
    /// <summary>
    /// The pane id is a plain 32-bit int that passes straight through with no managed-side check,
    /// so any validation of it happens in the unmanaged object.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(2)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode MediaStreamRender([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string mediaURI);
    
    /// <summary>
    /// Takes the same arguments as MediaStreamRender plus an int adminPort. It has its own DispId,
    /// so late-bound callers choose between the two by number and not by argument count.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(3)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode MediaStreamRenderEx([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string mediaURI, [System.Runtime.InteropServices.InAttribute()] int adminPort);
    
    /// <summary>
    /// MediaStreamStop takes only the pane id, while MediaStreamStopAll below takes no arguments at
    /// all.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(4)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode MediaStreamStop([System.Runtime.InteropServices.InAttribute()] int paneId);
    
    [System.Runtime.InteropServices.DispIdAttribute(5)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode MediaStreamStopAll();
    
    [System.Runtime.InteropServices.DispIdAttribute(6)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode Resize();
    
    /// <summary>
    /// The pane id comes back through an out parameter that the callee writes. Check the ResultCode
    /// before using it, because this declaration does not say what the callee writes when the call
    /// fails.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(7)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode GetPaneIdFromPoint([System.Runtime.InteropServices.InAttribute()] int xPos, [System.Runtime.InteropServices.InAttribute()] int yPos, out int paneId);
    
    /// <summary>
    /// PanePermissions is an SDK enum and is marshalled as its underlying integer value. The
    /// parameter is named PanePermissions, the same as its type, but that name has no effect on
    /// binding.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(8)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode SetPanePermissions([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] CalraNia.Sdk.PanePermissions PanePermissions);
    
    [System.Runtime.InteropServices.DispIdAttribute(9)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode SuspendVideo();
    
    [System.Runtime.InteropServices.DispIdAttribute(10)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode ResumeVideo();
    
    [System.Runtime.InteropServices.DispIdAttribute(11)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode SetBandwidthLimit([System.Runtime.InteropServices.InAttribute()] int limit);
    
    /// <summary>
    /// The details object comes back as a COM interface pointer wrapped in a runtime callable
    /// wrapper. The caller holds a reference to the unmanaged object until the wrapper is released
    /// or collected. An overload with an extra includeEmpty flag is declared at DispId 48.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(12)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode GetPaneDetails([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out CalraNia.Sdk.IVideoPaneDetails videoPaneDetails);
    
    /// <summary>
    /// AudioStreamStart takes a pane id, while the stop, pause, play and volume calls that follow
    /// take none. They therefore act without naming a pane.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(13)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode AudioStreamStart([System.Runtime.InteropServices.InAttribute()] int paneId);
    
    [System.Runtime.InteropServices.DispIdAttribute(14)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode AudioStreamStop();
    
    [System.Runtime.InteropServices.DispIdAttribute(15)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode AudioStreamPause();
    
    [System.Runtime.InteropServices.DispIdAttribute(16)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode AudioStreamPlay();
    
    /// <summary>
    /// The volume is a raw int with no range enforced here, so any limit is applied by the
    /// unmanaged object.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(17)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode AudioStreamVolume([System.Runtime.InteropServices.InAttribute()] int Volume);
    
    /// <summary>
    /// Only a getter is declared, so assigning this property from C# does not compile. In a COM
    /// interface, bool marshals as VARIANT_BOOL by default, and AudioDeviceStatus below works the
    /// same way.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(18)]
    bool VideoDeviceStatus {
      [System.Runtime.InteropServices.DispIdAttribute(18)]
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
    }
    
    [System.Runtime.InteropServices.DispIdAttribute(19)]
    bool AudioDeviceStatus {
      [System.Runtime.InteropServices.DispIdAttribute(19)]
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
    }
    
    /// <summary>
    /// The getter and setter share DispId 20 because IDispatch tells a property get from a put by
    /// the invoke flags, not by number. The same pattern holds for InvestigatorMode and
    /// VideoControlMode.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(20)]
    bool VideoSuspension {
      [System.Runtime.InteropServices.DispIdAttribute(20)]
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [System.Runtime.InteropServices.DispIdAttribute(20)]
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: System.Runtime.InteropServices.InAttribute()]
      set;
    }
    
    [System.Runtime.InteropServices.DispIdAttribute(21)]
    bool InvestigatorMode {
      [System.Runtime.InteropServices.DispIdAttribute(21)]
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [System.Runtime.InteropServices.DispIdAttribute(21)]
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: System.Runtime.InteropServices.InAttribute()]
      set;
    }
    
    /// <summary>
    /// VideoMode is an SDK enum that passes as its underlying integer in both the get and the set
    /// direction.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(22)]
    CalraNia.Sdk.VideoMode VideoControlMode {
      [System.Runtime.InteropServices.DispIdAttribute(22)]
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [System.Runtime.InteropServices.DispIdAttribute(22)]
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: System.Runtime.InteropServices.InAttribute()]
      set;
    }
    
    /// <summary>
    /// The outs here come in the order height, then width. GetRenderedFrame returns width before
    /// height, so positional out variables must not be swapped between the two calls. The bytes
    /// arrive as a SAFEARRAY of VT_UI1 exposed as System.Array. A one-dimensional, zero-based array
    /// of that kind can be cast to byte[].
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(23)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode GetCurrentImageFromPaneId([System.Runtime.InteropServices.InAttribute()] int paneId, out int imageHeight, out int imageWidth, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] out System.Array imageBuffer);
    
    /// <summary>
    /// The linger time passes as an int. The tooltips go out as a SAFEARRAY of VT_DISPATCH whose
    /// declared element type is ToolTipItem, so each element has to be reachable through IDispatch
    /// for the marshaller to build the array.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(24)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode SetToolTipStrings([System.Runtime.InteropServices.InAttribute()] int lingerTime, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(ToolTipItem))] System.Array toolTips);
    
    /// <summary>
    /// Four results come back by out: two int offsets and two float aspect values. The floats are
    /// 4-byte singles on both sides of the call.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(25)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode GetPaneAspectRatio([System.Runtime.InteropServices.InAttribute()] int paneId, out int offsetX, out int offsetY, out float paneAspect, out float videoAspect);
    
    /// <summary>
    /// Left and Top are capitalized, unlike width and height. Managed calls through this interface
    /// bind arguments by position, so the names do not affect which value lands where.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(26)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode SetWindowPosition([System.Runtime.InteropServices.InAttribute()] int Left, [System.Runtime.InteropServices.InAttribute()] int Top, [System.Runtime.InteropServices.InAttribute()] int width, [System.Runtime.InteropServices.InAttribute()] int height);
    
    /// <summary>
    /// This is the one member that returns no ResultCode. Its retval is marshalled as an IDispatch
    /// pointer and surfaced as object. Callers cast it to a managed interface, and casting to an
    /// interface the object does not implement throws InvalidCastException.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(27)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
    object GetInterface([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string interfaceName);
    
    /// <summary>
    /// The shared handle is declared as int, as are the width, height, adapter id and Format. All
    /// five therefore cross the boundary as 32-bit values in the order shown.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(28)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode InitializeSharedSurface([System.Runtime.InteropServices.InAttribute()] int pSharedHandle, [System.Runtime.InteropServices.InAttribute()] int width, [System.Runtime.InteropServices.InAttribute()] int height, [System.Runtime.InteropServices.InAttribute()] int adapterId, [System.Runtime.InteropServices.InAttribute()] int Format);
    
    [System.Runtime.InteropServices.DispIdAttribute(29)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode RenderFrame();
    
    /// <summary>
    /// The answer is an int out value rather than a bool, so callers interpret it themselves,
    /// separately from the returned ResultCode.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(30)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode IsDewarpFisheyeLens([System.Runtime.InteropServices.InAttribute()] int paneId, out int result);
    
    /// <summary>
    /// WarpType is the same enum that IsEptzAvailableAndSelected returns, so a value read there can
    /// be passed here unchanged.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(31)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode SetPreferredDeWarpSelection([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] CalraNia.Sdk.WarpType DeWarpOption);
    
    [System.Runtime.InteropServices.DispIdAttribute(32)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode SetPreferredMountType([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] IDLMountType MountTypeSelected);
    
    [System.Runtime.InteropServices.DispIdAttribute(33)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode SetPaneCustomAudio([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string mediaURI);
    
    /// <summary>
    /// This call has two outs: an int flag that shares the method's name and the WarpType that is
    /// available. A parameter can share its method's name in C# because parameters are in a
    /// separate scope from members.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(34)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode IsEptzAvailableAndSelected([System.Runtime.InteropServices.InAttribute()] int paneId, out int IsEptzAvailableAndSelected, out CalraNia.Sdk.WarpType WarpTypeAvailable);
    
    /// <summary>
    /// MediaStreamRenderVideo, MediaStreamRenderAudio and SetPaneCustomAudio have the same shape as
    /// MediaStreamRender, a pane id plus a BSTR URI. Each has its own DispId, and the split video
    /// and audio calls have matching stops at DispIds 37 and 38.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(35)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode MediaStreamRenderVideo([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string videoUri);
    
    [System.Runtime.InteropServices.DispIdAttribute(36)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode MediaStreamRenderAudio([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string audioUri);
    
    [System.Runtime.InteropServices.DispIdAttribute(37)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode MediaStreamStopVideo([System.Runtime.InteropServices.InAttribute()] int paneId);
    
    [System.Runtime.InteropServices.DispIdAttribute(38)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode MediaStreamStopAudio([System.Runtime.InteropServices.InAttribute()] int paneId);
    
    /// <summary>
    /// The ComAliasName of INT_PTR only records the type-library alias; the marshalled value is
    /// still the declared 32-bit int. The mask's width and height follow it as separate ints.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(39)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode SetBitMask([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("CalraNia.Sdk.INT_PTR")] int pBitMask, [System.Runtime.InteropServices.InAttribute()] int width, [System.Runtime.InteropServices.InAttribute()] int height);
    
    /// <summary>
    /// OverlayOptionsType passes as its enum value. The outs give width before height, the reverse
    /// of GetCurrentImageFromPaneId. The bytes arrive as a VT_UI1 SAFEARRAY, the same as in that
    /// method.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(40)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode GetRenderedFrame([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] CalraNia.Sdk.OverlayOptionsType OverlayOptionsType, out int imageWidth, out int imageHeight, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] out System.Array imageBuffer);
    
    [System.Runtime.InteropServices.DispIdAttribute(41)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode SetVideoControlMinimumSize([System.Runtime.InteropServices.InAttribute()] int minimumWidth, [System.Runtime.InteropServices.InAttribute()] int minimumHeight);
    
    /// <summary>
    /// GetLiveFrameDuration and SetLiveFrameDuration form a read and write pair over one int, so a
    /// value read through this out can be handed back to the setter unchanged.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(42)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode GetLiveFrameDuration(out int frameExpiryDuration);
    
    [System.Runtime.InteropServices.DispIdAttribute(43)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode SetLiveFrameDuration([System.Runtime.InteropServices.InAttribute()] int frameExpiryDuration);
    
    [System.Runtime.InteropServices.DispIdAttribute(44)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode NotifyPendingConnections([System.Runtime.InteropServices.InAttribute()] int connectionCount);
    
    /// <summary>
    /// The config object is passed as a COM interface pointer. StopLiveStreamCapture, the call that
    /// follows, takes no arguments.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(45)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode StartLiveStreamCapture([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraNia.Sdk.ILiveImageCaptureStreamConfig config);
    
    [System.Runtime.InteropServices.DispIdAttribute(46)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode StopLiveStreamCapture();
    
    /// <summary>
    /// This overloads the GetPaneDetails at DispId 12 by adding includeEmpty, a bool marshalled as
    /// VARIANT_BOOL. C# chooses between the two overloads by argument count, while an IDispatch
    /// caller chooses by DispId. For example, Invoke with 12 reaches the two-parameter form and
    /// Invoke with 48 reaches the three-parameter form.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(48)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode GetPaneDetails([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.InAttribute()] bool includeEmpty, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out CalraNia.Sdk.IVideoPaneDetails videoPaneDetails);
    
    /// <summary>
    /// The three strings come back as BSTRs, which the marshaller converts to managed strings and
    /// then frees, so the caller is left holding ordinary .NET strings. Their text format is set by
    /// the unmanaged object, and nothing here parses them.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(49)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    CalraNia.Sdk.ResultCode GetCurrentDateTime([System.Runtime.InteropServices.InAttribute()] int paneId, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string dateTimeUTC, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string dateTimeLocal, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string timeZone);
  }
}
