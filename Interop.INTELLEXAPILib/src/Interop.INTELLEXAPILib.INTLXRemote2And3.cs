/*
 * Declares two COM interfaces through which managed code drives a COM server object by early-bound
 * vtable calls or by IDispatch ids. INTLXRemote3 repeats every member of INTLXRemote2 in the same
 * order and with the same DispIds, then adds a setter and getter for per-camera record rates. Each
 * call goes through the runtime's COM interop stub. Strings travel as BSTRs, DateTime values as
 * OLE Automation DATEs and interface-typed arguments as COM interface pointers. Most methods take
 * an int session id first. Those that name a file take it as a BSTR, and failing HRESULTs reach
 * the caller as exceptions rather than return codes.
 */
namespace INTELLEXAPILib {
    
    
    /// <summary>
    /// ComImport means the runtime supplies no implementation. Casting a COM object's runtime
    /// callable wrapper to this interface makes the runtime call QueryInterface with the GUID
    /// below, and the cast throws InvalidCastException if the object refuses. TypeLibType 4160 is
    /// FDual (64) plus FDispatchable (4096). With no InterfaceType attribute the runtime treats the
    /// interface as dual, so the first member below takes the slot after IDispatch's seven. Slots
    /// follow declaration order, so reordering or inserting a member shifts every later call onto a
    /// different server method.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(4160)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A0D267EA-A0D6-4E19-867F-0818EB938CC3")]
    public interface INTLXRemote2 : INTLXRemote {
        
        /// <summary>
        /// The int result is the COM method's [out, retval] value, because PreserveSig is not set;
        /// a failing HRESULT is raised as an exception rather than returned. bstrUnit and
        /// bstrAuthentication are copied into BSTRs that the marshaler frees after the call. lPort
        /// is passed as an unchanged 32-bit value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrUnit, [System.Runtime.InteropServices.InAttribute()] int lPort, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrAuthentication);
        
        /// <summary>
        /// InternalCall only tells the runtime that the body comes from the interop stub; the call
        /// still reaches the COM object. DispId 2 is the member id a late-bound IDispatch caller
        /// uses, so these ids must stay equal to those the server publishes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void Disconnect([System.Runtime.InteropServices.InAttribute()] int lSessionID);
        
        /// <summary>
        /// beginTime and endTime become OLE Automation DATEs, a double counting days from 30
        /// December 1899: noon on 1 January 1900 arrives as 2.5. DateTime.Kind is not carried, so a
        /// Utc value and a Local value with the same clock reading reach the server identically.
        /// sCamera is 16-bit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void GetVideo([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] short sCamera, [System.Runtime.InteropServices.InAttribute()] System.DateTime beginTime, [System.Runtime.InteropServices.InAttribute()] System.DateTime endTime, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFile);
        
        /// <summary>
        /// pINTLXAlarmInfo is passed in only, as a COM interface pointer. If the argument is a
        /// runtime callable wrapper, its underlying pointer goes to the server. sIncludePreAlarm is
        /// a short, not a bool, so the server receives whatever 16-bit value the caller gives.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void GetAlarmVideo([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VELNERIOAlarmInfo pINTLXAlarmInfo, [System.Runtime.InteropServices.InAttribute()] short sIncludePreAlarm, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFile);
        
        /// <summary>
        /// ref with In and Out passes the address of an interface pointer. The caller's current
        /// reference, which may be null, goes in, and after the call the variable holds whatever
        /// pointer the server left, wrapped in a runtime callable wrapper. Read results from the
        /// variable after the call, not from a copy taken before it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void GetVideoInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFile, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref INTLXVideoInfo pINTLXVideoInfo);
        
        /// <summary>
        /// lCameraFlag is a 32-bit int, unlike the short camera arguments of GetVideo and
        /// GenerateAlarm, so it can carry values outside the short range. The time range marshals
        /// as DATEs in the same way as in GetVideo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void GetAlarmList([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] int lCameraFlag, [System.Runtime.InteropServices.InAttribute()] System.DateTime beginTime, [System.Runtime.InteropServices.InAttribute()] System.DateTime endTime, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFile);
        
        /// <summary>
        /// Takes no session id, only a file name. Its count is the [out, retval] value, so a
        /// failing HRESULT throws instead of yielding a count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        int GetNumAlarms([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFile);
        
        /// <summary>
        /// lAlarmNumber is passed unchecked, so any range limit is the server's, and a rejected
        /// value surfaces only as an exception. The VELNERIOAlarmInfo returned through the ref
        /// parameter has the same type that GetAlarmVideo and GetAlarmMediaStreams take as input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void GetAlarmInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFile, [System.Runtime.InteropServices.InAttribute()] int lAlarmNumber, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref VELNERIOAlarmInfo pINTLXAlarmInfo);
        
        /// <summary>
        /// Nothing comes back through this signature except the HRESULT, which becomes an exception
        /// on failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void GetStatus([System.Runtime.InteropServices.InAttribute()] int lSessionID);
        
        /// <summary>
        /// Takes only the session id, like Disconnect and GetStatus.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void CancelRetrieval([System.Runtime.InteropServices.InAttribute()] int lSessionID);
        
        /// <summary>
        /// The parameter named DateTime shadows the type name only within this signature. Its value
        /// marshals as a DATE in the same way as the time ranges elsewhere.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void TimeSync([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] System.DateTime DateTime);
        
        /// <summary>
        /// sCamera and sDuration are both 16-bit, so values above 32767 cannot be expressed. An int
        /// argument needs an explicit cast, and in an unchecked context 40000 wraps to -25536.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void GenerateAlarm([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] short sCamera, [System.Runtime.InteropServices.InAttribute()] short sDuration);
        
        /// <summary>
        /// Takes the same session and camera pair as GenerateAlarm, but no duration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        void StopAlarm([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] short sCamera);
        
        /// <summary>
        /// The four enum parameters cross as their underlying integer values. A value cast from an
        /// integer that names no member still reaches the server unchanged, because the marshaler
        /// does not check enum ranges. sPreAlarmTime is a plain short between them, so argument
        /// order must match the declaration exactly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        void SetRecordState([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] short sCamera, [System.Runtime.InteropServices.InAttribute()] eRecordState eState, [System.Runtime.InteropServices.InAttribute()] short sPreAlarmTime, [System.Runtime.InteropServices.InAttribute()] eQualityType eQuality, [System.Runtime.InteropServices.InAttribute()] eSensitivityType eSensitivity, [System.Runtime.InteropServices.InAttribute()] eResolutionType eResolution);
        
        /// <summary>
        /// Both rates share eRecordRateType, so the compiler cannot catch eRecRate and eAlarmRate
        /// being swapped. Unlike SetCameraRecordRate in INTLXRemote3, this method takes no camera.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        void SetRecordRate([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] eRecordRateType eRecRate, [System.Runtime.InteropServices.InAttribute()] eRecordRateType eAlarmRate);
        
        /// <summary>
        /// Takes the session and camera but none of SetRecordState's settings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        void ResetRecordState([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] short sCamera);
        
        /// <summary>
        /// The DispId jumps from 16 to 21. Dispatch ids need not be contiguous, and an early-bound
        /// call picks its slot by declaration order, not by id. The three mask arguments are
        /// separate 32-bit ints, passed unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        void GetMediaStreams([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] int lVideoMask, [System.Runtime.InteropServices.InAttribute()] int lAudioMask, [System.Runtime.InteropServices.InAttribute()] int lTextMask, [System.Runtime.InteropServices.InAttribute()] System.DateTime beginDateTime, [System.Runtime.InteropServices.InAttribute()] System.DateTime EndDateTime, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Combines the masks and file name of GetMediaStreams with the alarm-info and pre-alarm
        /// arguments of GetAlarmVideo. The alarm object is passed in only, not by ref, so the
        /// server cannot hand back a different object through it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        void GetAlarmMediaStreams([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] int lVideoMask, [System.Runtime.InteropServices.InAttribute()] int lAudioMask, [System.Runtime.InteropServices.InAttribute()] int lTextMask, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VELNERIOAlarmInfo pINTLXAlarmInfo, [System.Runtime.InteropServices.InAttribute()] short sIncludePreAlarm, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Like GetStatus, this signature reports only success or an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        void GetUnitInfo([System.Runtime.InteropServices.InAttribute()] int lSessionID);
        
        /// <summary>
        /// Takes INTLXVideoInfo2 where GetVideoInfo takes INTLXVideoInfo. The ref parameter follows
        /// the same in-and-out pointer rules, and a variable of the other interface type does not
        /// compile here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        void GetMediaInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref INTLXVideoInfo2 pMediaInfo);
    }
    
    /// <summary>
    /// The runtime builds this interface's vtable only from the members declared here, so every
    /// INTLXRemote2 member is repeated, in order, before the two new ones. Without the repeats,
    /// SetCameraRecordRate would land in the first slot after IDispatch and call the wrong server
    /// method. Each repeat hides the INTLXRemote2 member. A call through an INTLXRemote3 reference
    /// uses this interface's GUID and slots; a call through an INTLXRemote2 reference queries for
    /// INTLXRemote2's.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(4160)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("02C2C735-2C62-4899-9FEC-E3B65D894C4F")]
    public interface INTLXRemote3 : INTLXRemote2 {
        
        /// <summary>
        /// Must keep exactly the signature of INTLXRemote2.Connect. A change made in only one
        /// interface leaves the two views of the same server calling different slots or marshaling
        /// arguments differently.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrUnit, [System.Runtime.InteropServices.InAttribute()] int lPort, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrAuthentication);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void Disconnect([System.Runtime.InteropServices.InAttribute()] int lSessionID);
        
        /// <summary>
        /// This and the members below must stay in INTLXRemote2's order. The slot index, not the
        /// name, decides which server method an early-bound call reaches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void GetVideo([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] short sCamera, [System.Runtime.InteropServices.InAttribute()] System.DateTime beginTime, [System.Runtime.InteropServices.InAttribute()] System.DateTime endTime, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFile);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void GetAlarmVideo([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VELNERIOAlarmInfo pINTLXAlarmInfo, [System.Runtime.InteropServices.InAttribute()] short sIncludePreAlarm, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFile);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void GetVideoInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFile, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref INTLXVideoInfo pINTLXVideoInfo);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void GetAlarmList([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] int lCameraFlag, [System.Runtime.InteropServices.InAttribute()] System.DateTime beginTime, [System.Runtime.InteropServices.InAttribute()] System.DateTime endTime, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFile);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        int GetNumAlarms([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFile);
        
        /// <summary>
        /// Same ref semantics as INTLXRemote2.GetAlarmInfo. The returned alarm object can be passed
        /// to this interface's GetAlarmVideo or GetAlarmMediaStreams.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void GetAlarmInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFile, [System.Runtime.InteropServices.InAttribute()] int lAlarmNumber, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref VELNERIOAlarmInfo pINTLXAlarmInfo);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void GetStatus([System.Runtime.InteropServices.InAttribute()] int lSessionID);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void CancelRetrieval([System.Runtime.InteropServices.InAttribute()] int lSessionID);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void TimeSync([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] System.DateTime DateTime);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void GenerateAlarm([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] short sCamera, [System.Runtime.InteropServices.InAttribute()] short sDuration);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        void StopAlarm([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] short sCamera);
        
        /// <summary>
        /// Repeats the enum-typed signature unchanged. If the enum types change, both declarations
        /// must change together.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        void SetRecordState([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] short sCamera, [System.Runtime.InteropServices.InAttribute()] eRecordState eState, [System.Runtime.InteropServices.InAttribute()] short sPreAlarmTime, [System.Runtime.InteropServices.InAttribute()] eQualityType eQuality, [System.Runtime.InteropServices.InAttribute()] eSensitivityType eSensitivity, [System.Runtime.InteropServices.InAttribute()] eResolutionType eResolution);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        void SetRecordRate([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] eRecordRateType eRecRate, [System.Runtime.InteropServices.InAttribute()] eRecordRateType eAlarmRate);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        void ResetRecordState([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] short sCamera);
        
        /// <summary>
        /// Keeps DispId 21 after 16, so the gap in ids is the same in both interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        void GetMediaStreams([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] int lVideoMask, [System.Runtime.InteropServices.InAttribute()] int lAudioMask, [System.Runtime.InteropServices.InAttribute()] int lTextMask, [System.Runtime.InteropServices.InAttribute()] System.DateTime beginDateTime, [System.Runtime.InteropServices.InAttribute()] System.DateTime EndDateTime, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        void GetAlarmMediaStreams([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] int lVideoMask, [System.Runtime.InteropServices.InAttribute()] int lAudioMask, [System.Runtime.InteropServices.InAttribute()] int lTextMask, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VELNERIOAlarmInfo pINTLXAlarmInfo, [System.Runtime.InteropServices.InAttribute()] short sIncludePreAlarm, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        void GetUnitInfo([System.Runtime.InteropServices.InAttribute()] int lSessionID);
        
        /// <summary>
        /// Last repeated member. Anything added to INTLXRemote2 must also be inserted here, before
        /// SetCameraRecordRate, or the new methods' slots move.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        void GetMediaInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref INTLXVideoInfo2 pMediaInfo);
        
        /// <summary>
        /// Exists only on INTLXRemote3, so calling it needs an object that answers QueryInterface
        /// for this GUID. An object that only implements INTLXRemote2 fails the cast. The three
        /// rates are 32-bit floats, not the eRecordRateType enum that SetRecordRate takes, and
        /// nCamera and nPin are 16-bit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        void SetCameraRecordRate([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] short nCamera, [System.Runtime.InteropServices.InAttribute()] float fMinRate, [System.Runtime.InteropServices.InAttribute()] float fNormRate, [System.Runtime.InteropServices.InAttribute()] float fAlarmRate, [System.Runtime.InteropServices.InAttribute()] short nPin);
        
        /// <summary>
        /// Each plain out parameter marshals as a pointer to caller storage that the server fills.
        /// A failing HRESULT throws before the caller can use the variables. The outputs mirror
        /// SetCameraRecordRate's inputs in the same order: minimum, normal and alarm rate, then
        /// pin.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        void GetCameraRecordRate([System.Runtime.InteropServices.InAttribute()] int lSessionID, [System.Runtime.InteropServices.InAttribute()] short nCamera, out float pfMinRate, out float pfNormRate, out float pfAlarmRate, out short pnPin);
    }
}
