/*
 * Declares a managed wrapper for a COM coclass, so .NET code can create it with new and call it
 * through the runtime's COM interop. There are no bodies: every method, property and event is
 * extern, and the runtime routes each call into the COM object. Strings are marshalled as BSTRs
 * and DateTime values as OLE Automation dates. Public virtual members carry DispIds and serve
 * callers that hold a VELNERIORemoteAxClass reference. The explicit INTLXRemoteAx2 members serve
 * callers that hold that interface, and they add properties that the public surface lacks.
 */
namespace INTELLEXAPILib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID is the CLSID. With ComImport, new VELNERIORemoteAxClass() asks COM to create the
    /// object instead of allocating a managed one, so construction throws if no server is
    /// registered for that CLSID. TypeLibType(2) is TypeLibTypeFlags.FCanCreate.
    /// ClassInterfaceType.None means no class interface is generated, so members are reached
    /// through the listed interfaces.
    /// </summary>
    [GuidAttribute("53a4d836-38d8-418c-b679-52120ad83752")]
    [ComSourceInterfaces(typeof(_INTLXRemoteEvents))]
    [TypeLibType(2)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class VELNERIORemoteAxClass : INTLXRemoteAx3, VELNERIORemoteAx, _INTLXRemoteEvents_Event, INTLXRemoteAx2
    {
        /// <summary>
        /// Attaching a handler to one of these events makes the runtime hook the COM object's
        /// _INTLXRemoteEvents connection point, so the handler runs when the object raises that
        /// event. Each delegate type fixes that event's arguments.
        /// </summary>
        public virtual extern event _INTLXRemoteEvents_OnFileSegmentEventEventHandler OnFileSegmentEvent;
        public virtual extern event _INTLXRemoteEvents_OnGetAlarmEventEventHandler OnGetAlarmEvent;
        public virtual extern event _INTLXRemoteEvents_OnGetStatusEventEventHandler OnGetStatusEvent;
        public virtual extern event _INTLXRemoteEvents_OnGetUnitInfoEventEventHandler OnGetUnitInfoEvent;
        public virtual extern event _INTLXRemoteEvents_OnGetVideoEventEventHandler OnGetVideoEvent;
        public virtual extern event _INTLXRemoteEvents_OnTimeSyncEventEventHandler OnTimeSyncEvent;
        /// <summary>
        /// Connect returns an int. The class keeps no session state, so the caller must hold any
        /// value it later passes as lSessionID.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Connect([In, MarshalAs(UnmanagedType.BStr)] string bstrUnit, [In] int lPort, [In, MarshalAs(UnmanagedType.BStr)] string bstrAuthentication);
        /// <summary>
        /// No member sets PreserveSig, so a failing HRESULT from any call here is turned into a
        /// .NET exception instead of a return code.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Disconnect([In] int lSessionID);
        /// <summary>
        /// beginTime and endTime go across as OLE Automation DATE values. These carry no
        /// DateTimeKind, so a Utc or Local DateTime is sent as its clock reading unchanged. The
        /// method returns nothing and has no out parameter, so completion is not reported through
        /// this call.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetVideo([In] int lSessionID, [In] short sCamera, [In] DateTime beginTime, [In] DateTime endTime, [In, MarshalAs(UnmanagedType.BStr)] string bstrFile);
        /// <summary>
        /// The alarm is passed as a VELNERIOAlarmInfo interface pointer, for example one returned
        /// by get_AlarmInfo. sIncludePreAlarm is a short, not a bool, so the caller picks the
        /// numeric value.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAlarmVideo([In] int lSessionID, [In, MarshalAs(UnmanagedType.Interface)] VELNERIOAlarmInfo pINTLXAlarmInfo, [In] short sIncludePreAlarm, [In, MarshalAs(UnmanagedType.BStr)] string bstrFile);
        /// <summary>
        /// pINTLXVideoInfo is an [In, Out] ref. The caller's interface goes in, and afterwards the
        /// variable holds whatever interface the COM side handed back, which may be a different
        /// wrapper. get_VideoInfo returns an INTLXVideoInfo without needing one up front.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetVideoInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In, Out, MarshalAs(UnmanagedType.Interface)] ref INTLXVideoInfo pINTLXVideoInfo);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAlarmList([In] int lSessionID, [In] int lCameraFlag, [In] DateTime beginTime, [In] DateTime endTime, [In, MarshalAs(UnmanagedType.BStr)] string bstrFile);
        /// <summary>
        /// GetNumAlarms and GetAlarmInfo take a file name and no session ID.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetNumAlarms([In, MarshalAs(UnmanagedType.BStr)] string bstrFile);
        /// <summary>
        /// GetAlarmInfo uses the same [In, Out] ref pattern as GetVideoInfo. get_AlarmInfo returns
        /// the alarm as a return value instead.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAlarmInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int lAlarmNumber, [In, Out, MarshalAs(UnmanagedType.Interface)] ref VELNERIOAlarmInfo pINTLXAlarmInfo);
        /// <summary>
        /// GetStatus and GetUnitInfo return nothing and have no out parameter, so any status
        /// reaches the caller by another route. get_SessionStatus returns a session's status string
        /// directly.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetStatus([In] int lSessionID);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CancelRetrieval([In] int lSessionID);
        /// <summary>
        /// The parameter named DateTime shadows the type name inside this signature. Its value
        /// travels as an OLE Automation DATE.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TimeSync([In] int lSessionID, [In] DateTime DateTime);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GenerateAlarm([In] int lSessionID, [In] short sCamera, [In] short sDuration);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StopAlarm([In] int lSessionID, [In] short sCamera);
        /// <summary>
        /// The enum arguments are marshalled as their underlying integer values. sPreAlarmTime is a
        /// plain short.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetRecordState([In] int lSessionID, [In] short sCamera, [In] eRecordState eState, [In] short sPreAlarmTime, [In] eQualityType eQuality, [In] eSensitivityType eSensitivity, [In] eResolutionType eResolution);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetRecordRate([In] int lSessionID, [In] eRecordRateType eRecRate, [In] eRecordRateType eAlarmRate);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetRecordState([In] int lSessionID, [In] short sCamera);
        /// <summary>
        /// The three masks are plain ints passed unchanged; the COM object decides which bits
        /// select which streams. The dates travel as in GetVideo.
        /// </summary>
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetMediaStreams([In] int lSessionID, [In] int lVideoMask, [In] int lAudioMask, [In] int lTextMask, [In] DateTime beginDateTime, [In] DateTime EndDateTime, [In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAlarmMediaStreams([In] int lSessionID, [In] int lVideoMask, [In] int lAudioMask, [In] int lTextMask, [In, MarshalAs(UnmanagedType.Interface)] VELNERIOAlarmInfo pINTLXAlarmInfo, [In] short sIncludePreAlarm, [In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetUnitInfo([In] int lSessionID);
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetMediaInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In, Out, MarshalAs(UnmanagedType.Interface)] ref INTLXVideoInfo2 pMediaInfo);
        /// <summary>
        /// A get_ prefix, SpecialName and a parameter mark a parameterized property accessor. C#
        /// cannot declare such a named property, so callers invoke get_VideoInfo(name) as an
        /// ordinary method.
        /// </summary>
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern INTLXVideoInfo get_VideoInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern INTLXVideoInfo2 get_MediaInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VELNERIOAlarmInfo get_AlarmInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In] int lAlarmNumber);
        /// <summary>
        /// The returned BSTR is copied into a managed string, and the marshaller releases the
        /// native copy.
        /// </summary>
        [DispId(0x68), MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_SessionStatus([In] int lSessionID);
        [DispId(0x69), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteTVSFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(0x6a), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RenameTVSFile([In, MarshalAs(UnmanagedType.BStr)] string bstrOldName, [In, MarshalAs(UnmanagedType.BStr)] string bstrNewName);
        /// <summary>
        /// Takes a unit, a short type code, a port and a timeout, and returns an int. It needs no
        /// session ID.
        /// </summary>
        [DispId(0x6b), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int IsUnitPresent([In, MarshalAs(UnmanagedType.BStr)] string bstrUnit, [In] short nType, [In] int lPort, [In] int lTimeOut);
        [DispId(0x6d), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CopyTVSFile([In, MarshalAs(UnmanagedType.BStr)] string bstrOldName, [In, MarshalAs(UnmanagedType.BStr)] string bstrNewName);
        /// <summary>
        /// pPlayPos is passed as IUnknown, so any COM-visible object can be given, and any check of
        /// its type happens on the COM side.
        /// </summary>
        [DispId(110), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern NTLXVDBPosition CreateNTLXVDBPosition([In, MarshalAs(UnmanagedType.IUnknown)] object pPlayPos);
        /// <summary>
        /// The three rates travel as 32-bit floats.
        /// </summary>
        [DispId(0x71), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCameraRecordRate([In] int lSessionID, [In] short nCamera, [In] float fMinRate, [In] float fNormRate, [In] float fAlarmRate, [In] short nPin);
        /// <summary>
        /// The COM object writes all four out parameters. They mirror SetCameraRecordRate's last
        /// four arguments in the same order, with pfRecRate in the place of fNormRate.
        /// </summary>
        [DispId(0x72), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCameraRecordRate([In] int lSessionID, [In] short nCamera, out float pfMinRate, out float pfRecRate, out float pfAlarmRate, out short pnPin);
        /// <summary>
        /// From here on, the members are explicit INTLXRemoteAx2 implementations without DispId
        /// attributes. They run only when the object is used through an INTLXRemoteAx2 reference; a
        /// class-typed reference binds to the public members above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int INTLXRemoteAx2.Connect([In, MarshalAs(UnmanagedType.BStr)] string bstrUnit, [In] int lPort, [In, MarshalAs(UnmanagedType.BStr)] string bstrAuthentication);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemoteAx2.Disconnect([In] int lSessionID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemoteAx2.GetVideo([In] int lSessionID, [In] short sCamera, [In] DateTime beginTime, [In] DateTime endTime, [In, MarshalAs(UnmanagedType.BStr)] string bstrFile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemoteAx2.GetAlarmVideo([In] int lSessionID, [In, MarshalAs(UnmanagedType.Interface)] VELNERIOAlarmInfo pINTLXAlarmInfo, [In] short sIncludePreAlarm, [In, MarshalAs(UnmanagedType.BStr)] string bstrFile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemoteAx2.GetVideoInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In, Out, MarshalAs(UnmanagedType.Interface)] ref INTLXVideoInfo pINTLXVideoInfo);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemoteAx2.GetAlarmList([In] int lSessionID, [In] int lCameraFlag, [In] DateTime beginTime, [In] DateTime endTime, [In, MarshalAs(UnmanagedType.BStr)] string bstrFile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int INTLXRemoteAx2.GetNumAlarms([In, MarshalAs(UnmanagedType.BStr)] string bstrFile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemoteAx2.GetAlarmInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int lAlarmNumber, [In, Out, MarshalAs(UnmanagedType.Interface)] ref VELNERIOAlarmInfo pINTLXAlarmInfo);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemoteAx2.GetStatus([In] int lSessionID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemoteAx2.CancelRetrieval([In] int lSessionID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemoteAx2.TimeSync([In] int lSessionID, [In] DateTime DateTime);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemoteAx2.GenerateAlarm([In] int lSessionID, [In] short sCamera, [In] short sDuration);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemoteAx2.StopAlarm([In] int lSessionID, [In] short sCamera);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemoteAx2.SetRecordState([In] int lSessionID, [In] short sCamera, [In] eRecordState eState, [In] short sPreAlarmTime, [In] eQualityType eQuality, [In] eSensitivityType eSensitivity, [In] eResolutionType eResolution);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemoteAx2.SetRecordRate([In] int lSessionID, [In] eRecordRateType eRecRate, [In] eRecordRateType eAlarmRate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemoteAx2.ResetRecordState([In] int lSessionID, [In] short sCamera);
        /// <summary>
        /// IntellexAPIVersion, the indexer, VideoTransferTimeout, ConnectTimeout and
        /// FileSegmentSize appear in this class only as INTLXRemoteAx2 members. A
        /// VELNERIORemoteAxClass reference must therefore be cast to an interface to reach them.
        /// </summary>
        extern string INTLXRemoteAx2.IntellexAPIVersion { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// This is a read-only indexer that takes two version strings and returns a short. C# reads
        /// it as ((INTLXRemoteAx2)obj)[a, b].
        /// </summary>
        extern short INTLXRemoteAx2.this[[In, MarshalAs(UnmanagedType.BStr)] string bstrIntellexVersion, [In, MarshalAs(UnmanagedType.BStr)] string bstrAPIVersion] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemoteAx2.GetMediaStreams([In] int lSessionID, [In] int lVideoMask, [In] int lAudioMask, [In] int lTextMask, [In] DateTime beginDateTime, [In] DateTime EndDateTime, [In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemoteAx2.GetAlarmMediaStreams([In] int lSessionID, [In] int lVideoMask, [In] int lAudioMask, [In] int lTextMask, [In, MarshalAs(UnmanagedType.Interface)] VELNERIOAlarmInfo pINTLXAlarmInfo, [In] short sIncludePreAlarm, [In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemoteAx2.GetUnitInfo([In] int lSessionID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemoteAx2.GetMediaInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In, Out, MarshalAs(UnmanagedType.Interface)] ref INTLXVideoInfo2 pMediaInfo);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemoteAx2.DeleteTVSFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemoteAx2.RenameTVSFile([In, MarshalAs(UnmanagedType.BStr)] string bstrOldName, [In, MarshalAs(UnmanagedType.BStr)] string bstrNewName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int INTLXRemoteAx2.IsUnitPresent([In, MarshalAs(UnmanagedType.BStr)] string bstrUnit, [In] short nType, [In] int lPort, [In] int lTimeOut);
        /// <summary>
        /// VideoTransferTimeout has a getter and a setter that both go straight to the COM object;
        /// this class caches nothing.
        /// </summary>
        extern int INTLXRemoteAx2.VideoTransferTimeout { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemoteAx2.CopyTVSFile([In, MarshalAs(UnmanagedType.BStr)] string bstrOldName, [In, MarshalAs(UnmanagedType.BStr)] string bstrNewName);
        /// <summary>
        /// This is the interface-bound twin of the public CreateNTLXVDBPosition, with the same
        /// IUnknown parameter and the same interface return type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern NTLXVDBPosition INTLXRemoteAx2.CreateNTLXVDBPosition([In, MarshalAs(UnmanagedType.IUnknown)] object pPlayPos);
        /// <summary>
        /// ConnectTimeout and FileSegmentSize are read and written through the COM object on every
        /// access, like VideoTransferTimeout.
        /// </summary>
        extern int INTLXRemoteAx2.ConnectTimeout { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern int INTLXRemoteAx2.FileSegmentSize { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }
}
