/*
 * Declares the remote DVR client. Connect returns an int that get_SessionStatus and fifteen other
 * calls take first as lSessionID, and Disconnect takes it back. Video, alarm and media stream
 * requests take a destination file name, while GetVideoInfo, GetNumAlarms, GetAlarmInfo,
 * GetMediaInfo and the TVS file calls take only file names and no session. GetStatus, GetUnitInfo
 * and most other requests return void, so the call itself gives back no result.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace INTELLEXAPILib
{
    // Remote DVR control interface, with the members VELNERIORemoteAxClass implements for it;
    // its interface ID is in none of the files, so none is given here.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface INTLXRemoteAx2
    {
        /// <summary>
        /// The get_ methods marked SpecialName with dispatch IDs are property getters that take
        /// arguments. For example, get_VideoInfo hands back the info object, while GetVideoInfo
        /// fills one passed by ref.
        /// </summary>
        [DispId(0x65), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
        INTLXVideoInfo get_VideoInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(0x66), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
        INTLXVideoInfo2 get_MediaInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(0x67), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
        VELNERIOAlarmInfo get_AlarmInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In] int lAlarmNumber);
        /// <summary>
        /// Takes a session ID and gives back that session's status as a string.
        /// </summary>
        [DispId(0x68), SpecialName] [return: MarshalAs(UnmanagedType.BStr)]
        string get_SessionStatus([In] int lSessionID);
        int Connect([In, MarshalAs(UnmanagedType.BStr)] string bstrUnit, [In] int lPort, [In, MarshalAs(UnmanagedType.BStr)] string bstrAuthentication);
        void Disconnect([In] int lSessionID);
        /// <summary>
        /// sCamera is a short, unlike the int session ID. beginTime and endTime are DateTime
        /// values, which COM interop passes as COM dates by default.
        /// </summary>
        void GetVideo([In] int lSessionID, [In] short sCamera, [In] DateTime beginTime, [In] DateTime endTime, [In, MarshalAs(UnmanagedType.BStr)] string bstrFile);
        /// <summary>
        /// sIncludePreAlarm is a short passed as is, not a bool.
        /// </summary>
        void GetAlarmVideo([In] int lSessionID, [In, MarshalAs(UnmanagedType.Interface)] VELNERIOAlarmInfo pINTLXAlarmInfo, [In] short sIncludePreAlarm, [In, MarshalAs(UnmanagedType.BStr)] string bstrFile);
        void GetVideoInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In, Out, MarshalAs(UnmanagedType.Interface)] ref INTLXVideoInfo pINTLXVideoInfo);
        /// <summary>
        /// Cameras are chosen here with a single int flag, whereas GetMediaStreams takes separate
        /// video, audio and text masks.
        /// </summary>
        void GetAlarmList([In] int lSessionID, [In] int lCameraFlag, [In] DateTime beginTime, [In] DateTime endTime, [In, MarshalAs(UnmanagedType.BStr)] string bstrFile);
        int GetNumAlarms([In, MarshalAs(UnmanagedType.BStr)] string bstrFile);
        void GetAlarmInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int lAlarmNumber, [In, Out, MarshalAs(UnmanagedType.Interface)] ref VELNERIOAlarmInfo pINTLXAlarmInfo);
        void GetStatus([In] int lSessionID);
        void CancelRetrieval([In] int lSessionID);
        void TimeSync([In] int lSessionID, [In] DateTime DateTime);
        void GenerateAlarm([In] int lSessionID, [In] short sCamera, [In] short sDuration);
        void StopAlarm([In] int lSessionID, [In] short sCamera);
        /// <summary>
        /// Sets one camera's record state, pre-alarm time, quality, sensitivity and resolution in a
        /// single call. ResetRecordState takes only the session and the camera.
        /// </summary>
        void SetRecordState([In] int lSessionID, [In] short sCamera, [In] eRecordState eState, [In] short sPreAlarmTime, [In] eQualityType eQuality, [In] eSensitivityType eSensitivity, [In] eResolutionType eResolution);
        void SetRecordRate([In] int lSessionID, [In] eRecordRateType eRecRate, [In] eRecordRateType eAlarmRate);
        void ResetRecordState([In] int lSessionID, [In] short sCamera);
        string IntellexAPIVersion { [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// IndexerName publishes this indexer as Compatibility. It takes the unit version and API
        /// version strings and returns a short.
        /// </summary>
        [IndexerName("Compatibility")]
        short this[[In, MarshalAs(UnmanagedType.BStr)] string bstrIntellexVersion, [In, MarshalAs(UnmanagedType.BStr)] string bstrAPIVersion] { get; }
        /// <summary>
        /// Three int masks choose the video, audio and text streams separately, each passed as is.
        /// </summary>
        void GetMediaStreams([In] int lSessionID, [In] int lVideoMask, [In] int lAudioMask, [In] int lTextMask, [In] DateTime beginDateTime, [In] DateTime EndDateTime, [In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        void GetAlarmMediaStreams([In] int lSessionID, [In] int lVideoMask, [In] int lAudioMask, [In] int lTextMask, [In, MarshalAs(UnmanagedType.Interface)] VELNERIOAlarmInfo pINTLXAlarmInfo, [In] short sIncludePreAlarm, [In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        void GetUnitInfo([In] int lSessionID);
        void GetMediaInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In, Out, MarshalAs(UnmanagedType.Interface)] ref INTLXVideoInfo2 pMediaInfo);
        void DeleteTVSFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        void RenameTVSFile([In, MarshalAs(UnmanagedType.BStr)] string bstrOldName, [In, MarshalAs(UnmanagedType.BStr)] string bstrNewName);
        /// <summary>
        /// Returns an int, not a bool. The unit name, type, port and timeout are passed as is.
        /// </summary>
        int IsUnitPresent([In, MarshalAs(UnmanagedType.BStr)] string bstrUnit, [In] short nType, [In] int lPort, [In] int lTimeOut);
        /// <summary>
        /// VideoTransferTimeout, ConnectTimeout and FileSegmentSize are plain int properties, and
        /// the interface sets no unit or range on them.
        /// </summary>
        int VideoTransferTimeout { get; [param: In] set; }
        void CopyTVSFile([In, MarshalAs(UnmanagedType.BStr)] string bstrOldName, [In, MarshalAs(UnmanagedType.BStr)] string bstrNewName);
        /// <summary>
        /// Takes any COM object as IUnknown and returns an NTLXVDBPosition for it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        NTLXVDBPosition CreateNTLXVDBPosition([In, MarshalAs(UnmanagedType.IUnknown)] object pPlayPos);
        int ConnectTimeout { get; [param: In] set; }
        int FileSegmentSize { get; [param: In] set; }
    }
}
