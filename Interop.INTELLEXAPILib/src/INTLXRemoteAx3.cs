/*
 * Declares calls on a remote unit in four groups. Connect and IsUnitPresent take a unit name and a
 * port, and most other members take an int session ID. The file readers and file managers take
 * only file names, and CreateNTLXVDBPosition wraps a play-position object. Each member is bound by
 * its DispId, so the runtime invokes it through IDispatch by that number, and changing a number
 * sends the call to a different server member or to none.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace INTELLEXAPILib
{
    // Remote DVR control interface of VELNERIORemoteAxClass, over INTLXRemoteAx2;
    // its interface ID is in none of the files, so none is given here.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface INTLXRemoteAx3 : INTLXRemoteAx2
    {
        /// <summary>
        /// Strings go over as BSTRs, and the 32-bit result has the same type as the lSessionID that
        /// every session member takes.
        /// </summary>
        [DispId(1)]
        int Connect([In, MarshalAs(UnmanagedType.BStr)] string bstrUnit, [In] int lPort, [In, MarshalAs(UnmanagedType.BStr)] string bstrAuthentication);
        [DispId(2)]
        void Disconnect([In] int lSessionID);
        /// <summary>
        /// DateTime values cross as OLE Automation DATEs, which carry no time zone, so both sides
        /// must agree on local time or UTC.
        /// </summary>
        [DispId(3)]
        void GetVideo([In] int lSessionID, [In] short sCamera, [In] DateTime beginTime, [In] DateTime endTime, [In, MarshalAs(UnmanagedType.BStr)] string bstrFile);
        /// <summary>
        /// sIncludePreAlarm is a 16-bit short, not a bool, and the alarm is given as a
        /// VELNERIOAlarmInfo, the type get_AlarmInfo returns.
        /// </summary>
        [DispId(4)]
        void GetAlarmVideo([In] int lSessionID, [In, MarshalAs(UnmanagedType.Interface)] VELNERIOAlarmInfo pINTLXAlarmInfo, [In] short sIncludePreAlarm, [In, MarshalAs(UnmanagedType.BStr)] string bstrFile);
        /// <summary>
        /// The caller's interface variable goes in and may come back holding a different object,
        /// while get_VideoInfo returns the same type without the ref parameter.
        /// </summary>
        [DispId(5)]
        void GetVideoInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In, Out, MarshalAs(UnmanagedType.Interface)] ref INTLXVideoInfo pINTLXVideoInfo);
        /// <summary>
        /// Cameras here are selected by a 32-bit lCameraFlag, while the single-camera members take
        /// a 16-bit camera number.
        /// </summary>
        [DispId(6)]
        void GetAlarmList([In] int lSessionID, [In] int lCameraFlag, [In] DateTime beginTime, [In] DateTime endTime, [In, MarshalAs(UnmanagedType.BStr)] string bstrFile);
        [DispId(7)]
        int GetNumAlarms([In, MarshalAs(UnmanagedType.BStr)] string bstrFile);
        [DispId(8)]
        void GetAlarmInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int lAlarmNumber, [In, Out, MarshalAs(UnmanagedType.Interface)] ref VELNERIOAlarmInfo pINTLXAlarmInfo);
        /// <summary>
        /// Returns nothing to the caller, and VELNERIORemoteAx also implements the event interface
        /// that declares OnGetStatusEvent, as well as OnGetUnitInfoEvent and OnTimeSyncEvent.
        /// </summary>
        [DispId(9)]
        void GetStatus([In] int lSessionID);
        [DispId(10)]
        void CancelRetrieval([In] int lSessionID);
        [DispId(11)]
        void TimeSync([In] int lSessionID, [In] DateTime DateTime);
        /// <summary>
        /// sDuration is a signed 16-bit value, so it cannot exceed 32767.
        /// </summary>
        [DispId(12)]
        void GenerateAlarm([In] int lSessionID, [In] short sCamera, [In] short sDuration);
        [DispId(13)]
        void StopAlarm([In] int lSessionID, [In] short sCamera);
        [DispId(14)]
        void SetRecordState([In] int lSessionID, [In] short sCamera, [In] eRecordState eState, [In] short sPreAlarmTime, [In] eQualityType eQuality, [In] eSensitivityType eSensitivity, [In] eResolutionType eResolution);
        /// <summary>
        /// Sets one unit-wide pair of rate enums, unlike SetCameraRecordRate (0x71), which sets
        /// float rates for one camera.
        /// </summary>
        [DispId(15)]
        void SetRecordRate([In] int lSessionID, [In] eRecordRateType eRecRate, [In] eRecordRateType eAlarmRate);
        [DispId(0x10)]
        void ResetRecordState([In] int lSessionID, [In] short sCamera);
        /// <summary>
        /// 0x15 is 21, so the IDs jump from 16 to 21. The three masks are 32-bit ints, the same
        /// type that the association-mask getters of INTLXUnitInfo2 return.
        /// </summary>
        [DispId(0x15)]
        void GetMediaStreams([In] int lSessionID, [In] int lVideoMask, [In] int lAudioMask, [In] int lTextMask, [In] DateTime beginDateTime, [In] DateTime EndDateTime, [In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(0x16)]
        void GetAlarmMediaStreams([In] int lSessionID, [In] int lVideoMask, [In] int lAudioMask, [In] int lTextMask, [In, MarshalAs(UnmanagedType.Interface)] VELNERIOAlarmInfo pINTLXAlarmInfo, [In] short sIncludePreAlarm, [In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(0x17)]
        void GetUnitInfo([In] int lSessionID);
        [DispId(0x18)]
        void GetMediaInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In, Out, MarshalAs(UnmanagedType.Interface)] ref INTLXVideoInfo2 pMediaInfo);
        /// <summary>
        /// C# has no named indexed properties, so these property getters (IDs 101 to 104) are
        /// called as get_ methods.
        /// </summary>
        [DispId(0x65), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
        INTLXVideoInfo get_VideoInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(0x66), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
        INTLXVideoInfo2 get_MediaInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(0x67), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
        VELNERIOAlarmInfo get_AlarmInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In] int lAlarmNumber);
        [DispId(0x68), SpecialName] [return: MarshalAs(UnmanagedType.BStr)]
        string get_SessionStatus([In] int lSessionID);
        [DispId(0x69)]
        void DeleteTVSFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(0x6a)]
        void RenameTVSFile([In, MarshalAs(UnmanagedType.BStr)] string bstrOldName, [In, MarshalAs(UnmanagedType.BStr)] string bstrNewName);
        /// <summary>
        /// 0x6b is 107. Like Connect it takes a unit and a port, but it needs no session and adds a
        /// type and a timeout.
        /// </summary>
        [DispId(0x6b)]
        int IsUnitPresent([In, MarshalAs(UnmanagedType.BStr)] string bstrUnit, [In] short nType, [In] int lPort, [In] int lTimeOut);
        [DispId(0x6d)]
        void CopyTVSFile([In, MarshalAs(UnmanagedType.BStr)] string bstrOldName, [In, MarshalAs(UnmanagedType.BStr)] string bstrNewName);
        [DispId(110)] [return: MarshalAs(UnmanagedType.Interface)]
        NTLXVDBPosition CreateNTLXVDBPosition([In, MarshalAs(UnmanagedType.IUnknown)] object pPlayPos);
        [DispId(0x71)]
        void SetCameraRecordRate([In] int lSessionID, [In] short nCamera, [In] float fMinRate, [In] float fNormRate, [In] float fAlarmRate, [In] short nPin);
        /// <summary>
        /// 0x72 is 114, and the four out values are filled in on return, so callers may pass
        /// unassigned variables.
        /// </summary>
        [DispId(0x72)]
        void GetCameraRecordRate([In] int lSessionID, [In] short nCamera, out float pfMinRate, out float pfRecRate, out float pfAlarmRate, out short pnPin);
    }
}
