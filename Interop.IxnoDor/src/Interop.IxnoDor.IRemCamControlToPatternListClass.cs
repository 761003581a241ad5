/*
 * Declares the managed COM interop bindings through which .NET code drives an unmanaged camera and
 * video component. There are two interfaces whose calls the runtime forwards to COM objects, and
 * two coclass wrappers for feature and pattern list objects. No member has a managed body, so
 * every call is marshaled by the runtime: managed strings become BSTRs on the way in, and out
 * BSTRs are copied back into managed strings. IRemCamControl works through an int session value,
 * while IVelnerioVideoCtrl5 addresses its targets by short pane numbers or by a URL, port and
 * camera triple.
 */
namespace IxnoDor {
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  /// <summary>
  /// ComImport with this Guid binds the interface to an IID the component defines, and a cast from
  /// a COM object triggers a QueryInterface for that IID; if the object refuses it, the cast throws
  /// InvalidCastException. TypeLibType 4288 is 0x10C0, the TypeLibTypeFlags bits FDispatchable,
  /// FNonExtensible and FDual.
  /// </summary>
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.GuidAttribute("9F9F9846-5098-45AB-AC66-74AAA07B9E25")]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(4288)]
  public interface IRemCamControl {
    /// <summary>
    /// The interface has no InterfaceType attribute, so it is treated as dual and its first member
    /// takes the vtable slot after the seven IUnknown and IDispatch methods. Declaration order
    /// fixes every later slot, so inserting or reordering members sends early-bound calls to the
    /// wrong native function. DispIds 1 to 33 follow declaration order. RequestSession is the only
    /// member that returns a value, and every member except EndAllSessions takes an int SessionID.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1)]
    int RequestSession([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Server, [System.Runtime.InteropServices.InAttribute()] int Port, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string CameraID);
    
    /// <summary>
    /// EndSession takes the same int SessionID type that RequestSession returns and reports nothing
    /// back, because it is void with no out parameters.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(2)]
    void EndSession([System.Runtime.InteropServices.InAttribute()] int SessionID);
    
    /// <summary>
    /// EndAllSessions is the only member of this interface that takes no session argument.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(3)]
    void EndAllSessions();
    
    /// <summary>
    /// Flip, and the focus, iris and zoom commands below, share the shape void (int SessionID). Any
    /// failure HRESULT from the component is surfaced by the runtime as an exception rather than a
    /// return code.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(4)]
    void Flip([System.Runtime.InteropServices.InAttribute()] int SessionID);
    
    /// <summary>
    /// FocusFar, FocusNear and FocusStop carry no speed argument, unlike the pan, tilt and track
    /// commands.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(5)]
    void FocusFar([System.Runtime.InteropServices.InAttribute()] int SessionID);
    
    [System.Runtime.InteropServices.DispIdAttribute(6)]
    void FocusNear([System.Runtime.InteropServices.InAttribute()] int SessionID);
    
    [System.Runtime.InteropServices.DispIdAttribute(7)]
    void FocusStop([System.Runtime.InteropServices.InAttribute()] int SessionID);
    
    /// <summary>
    /// IrisClose, IrisOpen, IrisStop and IrisAuto each pass only the session, so any iris state
    /// lives inside the component.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(8)]
    void IrisClose([System.Runtime.InteropServices.InAttribute()] int SessionID);
    
    [System.Runtime.InteropServices.DispIdAttribute(9)]
    void IrisOpen([System.Runtime.InteropServices.InAttribute()] int SessionID);
    
    [System.Runtime.InteropServices.DispIdAttribute(10)]
    void IrisStop([System.Runtime.InteropServices.InAttribute()] int SessionID);
    
    [System.Runtime.InteropServices.DispIdAttribute(11)]
    void IrisAuto([System.Runtime.InteropServices.InAttribute()] int SessionID);
    
    /// <summary>
    /// eDirection is marshaled as its underlying integer value. ComAliasName only records the
    /// type-library alias name and does not change marshaling.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(12)]
    void Nudge([System.Runtime.InteropServices.InAttribute()] int SessionID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("IxnoDor.eDirection")] eDirection eNudge);
    
    /// <summary>
    /// PanTilt takes two 16-bit speeds, so each must lie in -32768 to 32767. For example, an
    /// unchecked (short)40000 arrives as -25536.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(13)]
    void PanTilt([System.Runtime.InteropServices.InAttribute()] int SessionID, [System.Runtime.InteropServices.InAttribute()] short sPanSpeed, [System.Runtime.InteropServices.InAttribute()] short sTiltSpeed);
    
    /// <summary>
    /// PanLeft, PanRight, TiltUp, TiltDown, TrackLeft and TrackRight each take one short speed with
    /// the same 16-bit range as PanTilt.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(14)]
    void PanLeft([System.Runtime.InteropServices.InAttribute()] int SessionID, [System.Runtime.InteropServices.InAttribute()] short sSpeed);
    
    [System.Runtime.InteropServices.DispIdAttribute(15)]
    void PanRight([System.Runtime.InteropServices.InAttribute()] int SessionID, [System.Runtime.InteropServices.InAttribute()] short sSpeed);
    
    [System.Runtime.InteropServices.DispIdAttribute(16)]
    void PanStop([System.Runtime.InteropServices.InAttribute()] int SessionID);
    
    [System.Runtime.InteropServices.DispIdAttribute(17)]
    void TiltUp([System.Runtime.InteropServices.InAttribute()] int SessionID, [System.Runtime.InteropServices.InAttribute()] short sSpeed);
    
    [System.Runtime.InteropServices.DispIdAttribute(18)]
    void TiltDown([System.Runtime.InteropServices.InAttribute()] int SessionID, [System.Runtime.InteropServices.InAttribute()] short sSpeed);
    
    [System.Runtime.InteropServices.DispIdAttribute(19)]
    void TiltStop([System.Runtime.InteropServices.InAttribute()] int SessionID);
    
    /// <summary>
    /// cmdString is converted to a newly allocated BSTR for the call. A null managed string is
    /// passed as a null BSTR rather than an empty one.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(20)]
    void PassThrough([System.Runtime.InteropServices.InAttribute()] int SessionID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string cmdString);
    
    /// <summary>
    /// bStart is declared as an int, not a bool, so callers pass the integer the component expects.
    /// A pattern is given both as a short number and as a BSTR name.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(21)]
    void DefinePattern([System.Runtime.InteropServices.InAttribute()] int SessionID, [System.Runtime.InteropServices.InAttribute()] int bStart, [System.Runtime.InteropServices.InAttribute()] short sPattern, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
    
    /// <summary>
    /// sRepeat and sPattern are both 16-bit. The call shares the number-plus-name addressing of
    /// DefinePattern.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(22)]
    void RunPattern([System.Runtime.InteropServices.InAttribute()] int SessionID, [System.Runtime.InteropServices.InAttribute()] short sRepeat, [System.Runtime.InteropServices.InAttribute()] short sPattern, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
    
    [System.Runtime.InteropServices.DispIdAttribute(23)]
    void TrackLeft([System.Runtime.InteropServices.InAttribute()] int SessionID, [System.Runtime.InteropServices.InAttribute()] short sSpeed);
    
    [System.Runtime.InteropServices.DispIdAttribute(24)]
    void TrackRight([System.Runtime.InteropServices.InAttribute()] int SessionID, [System.Runtime.InteropServices.InAttribute()] short sSpeed);
    
    [System.Runtime.InteropServices.DispIdAttribute(25)]
    void TrackStop([System.Runtime.InteropServices.InAttribute()] int SessionID);
    
    [System.Runtime.InteropServices.DispIdAttribute(26)]
    void ZoomIn([System.Runtime.InteropServices.InAttribute()] int SessionID);
    
    [System.Runtime.InteropServices.DispIdAttribute(27)]
    void ZoomOut([System.Runtime.InteropServices.InAttribute()] int SessionID);
    
    [System.Runtime.InteropServices.DispIdAttribute(28)]
    void ZoomStop([System.Runtime.InteropServices.InAttribute()] int SessionID);
    
    /// <summary>
    /// DefineQuickView and RunQuickView have identical signatures, differing only in DispId (29 and
    /// 30) and vtable slot, so swapping their declaration order would swap their behaviour for
    /// early-bound callers.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(29)]
    void DefineQuickView([System.Runtime.InteropServices.InAttribute()] int SessionID, [System.Runtime.InteropServices.InAttribute()] short sQuickView, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
    
    [System.Runtime.InteropServices.DispIdAttribute(30)]
    void RunQuickView([System.Runtime.InteropServices.InAttribute()] int SessionID, [System.Runtime.InteropServices.InAttribute()] short sQuickView, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName);
    
    /// <summary>
    /// QueryFeatureList, QueryQuickViewList and QueryPatternList are void and have no out
    /// parameters, so whatever they produce is not delivered through these calls.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(31)]
    void QueryFeatureList([System.Runtime.InteropServices.InAttribute()] int SessionID);
    
    [System.Runtime.InteropServices.DispIdAttribute(32)]
    void QueryQuickViewList([System.Runtime.InteropServices.InAttribute()] int SessionID);
    
    [System.Runtime.InteropServices.DispIdAttribute(33)]
    void QueryPatternList([System.Runtime.InteropServices.InAttribute()] int SessionID);
  }
  
  /// <summary>
  /// TypeLibType 4160 is 0x1040, FDispatchable plus FDual, without the FNonExtensible bit that
  /// IRemCamControl carries. The interface inherits IVelnerioVideoCtrl4. Its DispIds start at 2 and
  /// skip values, so each must match the id the component assigns to that member.
  /// </summary>
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.GuidAttribute("F30CF1DA-A92A-4129-97F0-3A3E1341D3E7")]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(4160)]
  public interface IVelnerioVideoCtrl5 : IVelnerioVideoCtrl4 {
    /// <summary>
    /// AddCamera identifies a camera by URL, port and short camera number, places it in a short
    /// pane, and passes five more 16-bit settings for size, quality and two thresholds.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(2)]
    void AddCamera([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrURL, [System.Runtime.InteropServices.InAttribute()] int lPort, [System.Runtime.InteropServices.InAttribute()] short sCamera, [System.Runtime.InteropServices.InAttribute()] short sPane, [System.Runtime.InteropServices.InAttribute()] short sWidth, [System.Runtime.InteropServices.InAttribute()] short sHeight, [System.Runtime.InteropServices.InAttribute()] short sQuality, [System.Runtime.InteropServices.InAttribute()] short sYThreshold, [System.Runtime.InteropServices.InAttribute()] short sUVThreshold);
    
    /// <summary>
    /// RequestKey and RemoveCamera take the same URL, port and camera triple as AddCamera, without
    /// pane or display settings.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(3)]
    void RequestKey([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrURL, [System.Runtime.InteropServices.InAttribute()] int lPort, [System.Runtime.InteropServices.InAttribute()] short sCamera);
    
    [System.Runtime.InteropServices.DispIdAttribute(4)]
    void RemoveCamera([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrURL, [System.Runtime.InteropServices.InAttribute()] int lPort, [System.Runtime.InteropServices.InAttribute()] short sCamera);
    
    [System.Runtime.InteropServices.DispIdAttribute(9)]
    void SetMode([System.Runtime.InteropServices.InAttribute()] short sMode);
    
    /// <summary>
    /// AddDefaultCamera keeps the first four AddCamera parameters and omits the five display
    /// settings.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(10)]
    void AddDefaultCamera([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrURL, [System.Runtime.InteropServices.InAttribute()] int lPort, [System.Runtime.InteropServices.InAttribute()] short sCamera, [System.Runtime.InteropServices.InAttribute()] short sPane);
    
    [System.Runtime.InteropServices.DispIdAttribute(12)]
    void RemoveAllCameras();
    
    /// <summary>
    /// sSaveAll is a short, not a bool. SaveConfiguration and LoadConfiguration both name the
    /// configuration with two BSTR strings.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(14)]
    void SaveConfiguration([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrLocation, [System.Runtime.InteropServices.InAttribute()] short sSaveAll);
    
    [System.Runtime.InteropServices.DispIdAttribute(15)]
    void LoadConfiguration([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrLocation);
    
    /// <summary>
    /// For an out BSTR the component allocates the string, and the marshaler copies it into a
    /// managed string and frees the native copy. A null BSTR comes back as null.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(18)]
    void GetPaneSettings([System.Runtime.InteropServices.InAttribute()] short sPane, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pbstrXML);
    
    [System.Runtime.InteropServices.DispIdAttribute(22)]
    void SetUrlList([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLURLs);
    
    /// <summary>
    /// TypeLibFunc 64 is TypeLibFuncFlags.FHidden, which hides this member from type-library
    /// browsers without affecting calls. The buffer is passed as a 32-bit int together with a byte
    /// count.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(24)]
    [System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
    void ProcessDataBuffer([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] int lpBuff, [System.Runtime.InteropServices.InAttribute()] int lNumBytes);
    
    /// <summary>
    /// ProcessCameraInfoBuffer has the same hidden flag and the same session, buffer and length
    /// shape as ProcessDataBuffer.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(25)]
    [System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
    void ProcessCameraInfoBuffer([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] int lpBuff, [System.Runtime.InteropServices.InAttribute()] int lNumBytes);
    
    /// <summary>
    /// dwBandwidth is an unsigned 32-bit value. Unlike SetLimitBandwidth2 below, it can carry
    /// values above int.MaxValue, such as 3000000000.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(26)]
    void SetLimitBandwidth([System.Runtime.InteropServices.InAttribute()] uint dwBandwidth);
    
    [System.Runtime.InteropServices.DispIdAttribute(27)]
    void BeginCameraControlSession([System.Runtime.InteropServices.InAttribute()] short sPane);
    
    /// <summary>
    /// The result is a short rather than a bool, so callers must compare the returned number
    /// themselves.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(30)]
    short IsCameraControlActive([System.Runtime.InteropServices.InAttribute()] short sPane);
    
    /// <summary>
    /// The In, Out and ref combination passes the caller's interface reference to the component and
    /// then replaces the variable with whatever interface pointer the component writes back.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(31)]
    void InitDirectCameraControl([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref VelnerioCamCtrl ppCCdirect);
    
    [System.Runtime.InteropServices.DispIdAttribute(32)]
    void Resize();
    
    /// <summary>
    /// SetWindowPosition takes position and size as 16-bit values, so coordinates are limited to
    /// -32768 to 32767.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(33)]
    void SetWindowPosition([System.Runtime.InteropServices.InAttribute()] short sX, [System.Runtime.InteropServices.InAttribute()] short sY, [System.Runtime.InteropServices.InAttribute()] short sWidth, [System.Runtime.InteropServices.InAttribute()] short sHeight);
    
    [System.Runtime.InteropServices.DispIdAttribute(34)]
    void Set1x1Mode([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrURL, [System.Runtime.InteropServices.InAttribute()] int lPort, [System.Runtime.InteropServices.InAttribute()] short sCamera);
    
    [System.Runtime.InteropServices.DispIdAttribute(36)]
    void SetOffsetPosition([System.Runtime.InteropServices.InAttribute()] short xPos, [System.Runtime.InteropServices.InAttribute()] short yPos);
    
    /// <summary>
    /// usValue is unsigned 16-bit, covering 0 to 65535.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(37)]
    void ToggleFullScreen([System.Runtime.InteropServices.InAttribute()] ushort usValue);
    
    /// <summary>
    /// SetUser passes the user, password and domain strings as BSTRs alongside a short type code.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(38)]
    void SetUser([System.Runtime.InteropServices.InAttribute()] short sType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrUser, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPassword, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrDomain);
    
    [System.Runtime.InteropServices.DispIdAttribute(39)]
    void SetNCLicenseInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrProductID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrLicenseKey);
    
    /// <summary>
    /// nBandwidth is signed, so values above 2147483647 cannot be passed here.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(41)]
    void SetLimitBandwidth2([System.Runtime.InteropServices.InAttribute()] int nBandwidth);
    
    /// <summary>
    /// Any object is passed as its IUnknown pointer; a managed object is exposed through a COM
    /// callable wrapper for the call. State is a plain short.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(42)]
    void VideoOverlay([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pVideoOverlay, [System.Runtime.InteropServices.InAttribute()] short State);
    
    [System.Runtime.InteropServices.DispIdAttribute(45)]
    void RetryLostCameras();
    
    /// <summary>
    /// The parameter shares its name with its enum type RouterType, which is marshaled as its
    /// underlying integer.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(47)]
    void SwitchCameraCommandRouter([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("IxnoDor.RouterType")] RouterType RouterType, [System.Runtime.InteropServices.InAttribute()] short sPane);
    
    [System.Runtime.InteropServices.DispIdAttribute(48)]
    void ShowUIControlOverlay([System.Runtime.InteropServices.InAttribute()] short sPane);
    
    [System.Runtime.InteropServices.DispIdAttribute(49)]
    void HideUIControlOverlay([System.Runtime.InteropServices.InAttribute()] short sPane);
    
    [System.Runtime.InteropServices.DispIdAttribute(50)]
    void SetVirtualMonitorText([System.Runtime.InteropServices.InAttribute()] short sPane, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string text);
    
    /// <summary>
    /// AddStreamingCamera follows AddCamera, but inserts bstrStartFrame after sPane, so positional
    /// callers must shift the later size, quality and threshold arguments by one.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(52)]
    void AddStreamingCamera([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrURL, [System.Runtime.InteropServices.InAttribute()] int lPort, [System.Runtime.InteropServices.InAttribute()] short sCamera, [System.Runtime.InteropServices.InAttribute()] short sPane, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrStartFrame, [System.Runtime.InteropServices.InAttribute()] short sWidth, [System.Runtime.InteropServices.InAttribute()] short sHeight, [System.Runtime.InteropServices.InAttribute()] short sQuality, [System.Runtime.InteropServices.InAttribute()] short sYThreshold, [System.Runtime.InteropServices.InAttribute()] short sUVThreshold);
    
    /// <summary>
    /// AddDefaultStreamingCamera keeps the same first five parameters as AddStreamingCamera and
    /// drops the display settings.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(53)]
    void AddDefaultStreamingCamera([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrURL, [System.Runtime.InteropServices.InAttribute()] int lPort, [System.Runtime.InteropServices.InAttribute()] short sCamera, [System.Runtime.InteropServices.InAttribute()] short sPane, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrStartFrame);
    
    /// <summary>
    /// sButtonMask is a 16-bit mask. EnableStreamingButtonsAllPanes below takes the same mask
    /// without a pane.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(54)]
    void EnableStreamingButtons([System.Runtime.InteropServices.InAttribute()] short sPane, [System.Runtime.InteropServices.InAttribute()] short sButtonMask);
    
    [System.Runtime.InteropServices.DispIdAttribute(55)]
    void EnableStreamingButtonsAllPanes([System.Runtime.InteropServices.InAttribute()] short sButtonMask);
    
    /// <summary>
    /// SetStreamingSpeed takes a 32-bit speed, while ChangeStreamingSpeed takes a short sForward,
    /// so the two are not interchangeable in argument type.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(56)]
    void SetStreamingSpeed([System.Runtime.InteropServices.InAttribute()] short sPane, [System.Runtime.InteropServices.InAttribute()] int nSpeed);
    
    [System.Runtime.InteropServices.DispIdAttribute(57)]
    void ChangeStreamingSpeed([System.Runtime.InteropServices.InAttribute()] short sPane, [System.Runtime.InteropServices.InAttribute()] short sForward);
    
    /// <summary>
    /// StepStream also takes an int nSpeed per pane.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(58)]
    void StepStream([System.Runtime.InteropServices.InAttribute()] short sPane, [System.Runtime.InteropServices.InAttribute()] int nSpeed);
    
    /// <summary>
    /// GetLastStreamingFrame returns its string through an out BSTR, marshaled the same way as in
    /// GetPaneSettings.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(59)]
    void GetLastStreamingFrame([System.Runtime.InteropServices.InAttribute()] short sPane, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pbstrLastStreamingFrame);
    
    /// <summary>
    /// GetStreamingSpeed returns the same 32-bit type that SetStreamingSpeed accepts.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(60)]
    int GetStreamingSpeed([System.Runtime.InteropServices.InAttribute()] short sPane);
    
    /// <summary>
    /// The date and time are passed as a BSTR string, not as a DateTime, so formatting is left to
    /// the caller.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(61)]
    void SetStreamingDateTime([System.Runtime.InteropServices.InAttribute()] short sPane, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrDateTime);
    
    /// <summary>
    /// GetStreamStartTime likewise returns its string through an out BSTR.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(62)]
    void GetStreamStartTime([System.Runtime.InteropServices.InAttribute()] short sPane, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pbstrStreamStartTime);
  }
  
  /// <summary>
  /// Because this is a ComImport class, new calls CoCreateInstance with this Guid as the CLSID, so
  /// the class must be registered. TypeLibType 2 is FCanCreate. ClassInterfaceType.None means no
  /// class interface is generated, so callers work through the interfaces it lists.
  /// </summary>
  [System.Runtime.InteropServices.GuidAttribute("BE5866A4-27E7-44C6-ABAE-AC8D171DBDFE")]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(2)]
  [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.ComImportAttribute()]
  public class VelnerioCCFeatureListClass : IVelnerioCCFeatureList, VelnerioCCFeatureList {
    /// <summary>
    /// extern with InternalCall gives the method no managed body, and the runtime forwards the call
    /// to the COM object. GetFeature returns a name, an int support value and a BSTR value for one
    /// short index.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispIdAttribute(4)]
    public virtual extern void GetFeature([System.Runtime.InteropServices.InAttribute()] short nIndex, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pName, out int pSupported, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pValue);
    
    /// <summary>
    /// get_FeatureSupported looks up only the support value for the same short index that
    /// GetFeature takes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispIdAttribute(6)]
    public virtual extern int get_FeatureSupported([System.Runtime.InteropServices.InAttribute()] short nIndex);
    
    /// <summary>
    /// The return value is marshaled from a BSTR, so the native string is copied into a managed
    /// string and then freed.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispIdAttribute(7)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
    public virtual extern string get_FeatureValue([System.Runtime.InteropServices.InAttribute()] short nIndex);
  }
  
  /// <summary>
  /// A ComImport coclass like the feature list above. new creates it through this CLSID, and calls
  /// go through its interfaces because no class interface is generated.
  /// </summary>
  [System.Runtime.InteropServices.GuidAttribute("BDAE7652-680D-42CA-A000-E803D6A83E63")]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(2)]
  [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.ComImportAttribute()]
  public class VelnerioCCPatternListClass : IVelnerioCCPatternList, VelnerioCCPatternList {
    /// <summary>
    /// GetPattern returns a short pattern number and a BSTR name for one index.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispIdAttribute(4)]
    public virtual extern void GetPattern([System.Runtime.InteropServices.InAttribute()] short nIndex, out short pNumber, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pName);
    
    /// <summary>
    /// get_PatternName takes the same kind of short index as GetPattern but returns only the name.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispIdAttribute(6)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
    public virtual extern string get_PatternName([System.Runtime.InteropServices.InAttribute()] short sIndex);
  }
}
