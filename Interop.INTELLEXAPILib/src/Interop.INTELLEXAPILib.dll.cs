/*
 * Declares .NET wrappers for two creatable COM classes so managed code can create them with new
 * and call them like ordinary objects. Neither class has a managed body: every member is extern
 * with InternalCall, so the runtime forwards each call to the COM object identified by the class
 * GUID. VELNERIOUnitInfoClass exposes stream counts, plus names, IDs and masks looked up by stream
 * index. VELNERIORemoteClass carries connect, retrieval, alarm and recording calls, plus six
 * events raised from the _INTLXRemoteEvents source interface. Apart from Connect and the four
 * file-based queries, every remote call takes an int lSessionID first.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace INTELLEXAPILib
{
    /// <summary>
    /// ComImport with Guid makes new VELNERIOUnitInfoClass() create the COM class with that CLSID
    /// instead of running a managed constructor. FCanCreate marks it creatable, and
    /// ClassInterfaceType.None generates no class interface, so members are reached through
    /// INTLXUnitInfo2 or VELNERIOUnitInfo.
    /// </summary>
    [ComImport()]
    [Guid("D8EC54D5-2B55-4410-A29D-9957DCD61A36")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class VELNERIOUnitInfoClass : INTLXUnitInfo2, VELNERIOUnitInfo {
        /// <summary>
        /// Only the get accessor exists and it is InternalCall, so each read goes to the COM object
        /// and nothing is cached on the managed side.
        /// </summary>
        public virtual extern short NumVideoStreams {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The get_ prefix plus SpecialName marks the accessor of a parameterized COM property,
        /// which C# calls as a method with the index as argument. The BSTR result is converted to a
        /// managed string by the marshaler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_VideoName(
                            [In()] short nVideo);

        /// <summary>
        /// Returns the raw int the COM object reports for the given video index; no conversion or
        /// range check happens on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(12)]
        public virtual extern int get_VideoTermination(
                            [In()] short nVideo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(13)]
        public virtual extern int get_VideoCamCtrl(
                            [In()] short nVideo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_AudioName(
                            [In()] short nAudio);

        /// <summary>
        /// Read as a bit mask, a result of 5 (binary 101) has bits 0 and 2 set and bit 1 clear;
        /// being an int, it has exactly 32 bit positions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(16)]
        public virtual extern int get_AudioVideoAssociationMask(
                            [In()] short nAudio);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_TextName(
                            [In()] short nText);

        /// <summary>
        /// Unlike the name and mask getters, the text ID comes back as a short, so its values lie
        /// between -32768 and 32767.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(19)]
        public virtual extern short get_TextID(
                            [In()] short nText);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(20)]
        public virtual extern int get_TextVideoAssociationMask(
                            [In()] short nText);

        /// <summary>
        /// The tag index is a byte, so only indices 0 through 255 can be requested; an int index
        /// must be narrowed with an explicit cast before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(23)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_AlarmTag(
                            [In()] byte bTagNum);
    }

    /// <summary>
    /// ComSourceInterfaces ties the class to _INTLXRemoteEvents, so adding a handler to one of the
    /// events below makes the runtime subscribe to the COM object's connection point and route its
    /// callbacks to that delegate.
    /// </summary>
    [ComImport()]
    [Guid("B632A52F-E54A-11D4-BF3C-00A0CC511FBA")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces(typeof(_INTLXRemoteEvents))]
    [ClassInterface(ClassInterfaceType.None)]
    public class VELNERIORemoteClass : INTLXRemote3, VELNERIORemote, _INTLXRemoteEvents_Event, INTLXRemote2 {
        /// <summary>
        /// Each extern event is wired by the runtime; a handler runs when the COM object fires the
        /// matching _INTLXRemoteEvents method.
        /// </summary>
        public virtual extern event _INTLXRemoteEvents_OnFileSegmentEventEventHandler OnFileSegmentEvent;
        public virtual extern event _INTLXRemoteEvents_OnGetAlarmEventEventHandler OnGetAlarmEvent;
        public virtual extern event _INTLXRemoteEvents_OnGetStatusEventEventHandler OnGetStatusEvent;
        public virtual extern event _INTLXRemoteEvents_OnGetUnitInfoEventEventHandler OnGetUnitInfoEvent;
        public virtual extern event _INTLXRemoteEvents_OnGetVideoEventEventHandler OnGetVideoEvent;
        public virtual extern event _INTLXRemoteEvents_OnTimeSyncEventEventHandler OnTimeSyncEvent;
        /// <summary>
        /// Connect is the only session-related call that takes no lSessionID; it returns an int,
        /// the same type every session-scoped method below takes as its first argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern int Connect([In(), MarshalAs(UnmanagedType.BStr)] string bstrUnit, [In()] int lPort, [In(), MarshalAs(UnmanagedType.BStr)] string bstrAuthentication);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Disconnect([In()] int lSessionID);
        /// <summary>
        /// DateTime arguments cross as OLE Automation DATE values, a double count of days, so
        /// sub-millisecond parts of the managed value may not survive. The same holds for every
        /// DateTime parameter in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void GetVideo([In()] int lSessionID, [In()] short sCamera, [In()] System.DateTime beginTime, [In()] System.DateTime endTime, [In(), MarshalAs(UnmanagedType.BStr)] string bstrFile);
        /// <summary>
        /// The alarm-info interface is input only, so the caller must already hold one, such as one
        /// filled in by GetAlarmInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void GetAlarmVideo([In()] int lSessionID, [In(), MarshalAs(UnmanagedType.Interface)] VELNERIOAlarmInfo pINTLXAlarmInfo, [In()] short sIncludePreAlarm, [In(), MarshalAs(UnmanagedType.BStr)] string bstrFile);
        /// <summary>
        /// The [In, Out] ref interface lets the COM side replace the object the caller passed, so
        /// read pINTLXVideoInfo only after the call returns and expect it may be a different
        /// instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void GetVideoInfo([In(), MarshalAs(UnmanagedType.BStr)] string bstrFile, [In(), Out(), MarshalAs(UnmanagedType.Interface)] ref INTLXVideoInfo pINTLXVideoInfo);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void GetAlarmList([In()] int lSessionID, [In()] int lCameraFlag, [In()] System.DateTime beginTime, [In()] System.DateTime endTime, [In(), MarshalAs(UnmanagedType.BStr)] string bstrFile);
        /// <summary>
        /// Needs only a file name, no session; GetVideoInfo, GetAlarmInfo and GetMediaInfo likewise
        /// work from a file and take no lSessionID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern int GetNumAlarms([In(), MarshalAs(UnmanagedType.BStr)] string bstrFile);
        /// <summary>
        /// lAlarmNumber selects one entry in the file, and the result comes back through the ref
        /// interface, the same in/out pattern as GetVideoInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void GetAlarmInfo([In(), MarshalAs(UnmanagedType.BStr)] string bstrFile, [In()] int lAlarmNumber, [In(), Out(), MarshalAs(UnmanagedType.Interface)] ref VELNERIOAlarmInfo pINTLXAlarmInfo);
        /// <summary>
        /// Returns void, so no status value comes back from the call itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void GetStatus([In()] int lSessionID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void CancelRetrieval([In()] int lSessionID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void TimeSync([In()] int lSessionID, [In()] System.DateTime DateTime);
        /// <summary>
        /// sDuration is a short, so the largest duration that can be passed is 32767, in whatever
        /// unit the COM object uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void GenerateAlarm([In()] int lSessionID, [In()] short sCamera, [In()] short sDuration);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void StopAlarm([In()] int lSessionID, [In()] short sCamera);
        /// <summary>
        /// Mode, quality, sensitivity and resolution are passed as enum values, which marshal as
        /// their underlying integers; a number cast to one of these enums is passed through
        /// unchanged even if it matches no named member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void SetRecordState([In()] int lSessionID, [In()] short sCamera, [In()] eRecordState eState, [In()] short sPreAlarmTime, [In()] eQualityType eQuality, [In()] eSensitivityType eSensitivity, [In()] eResolutionType eResolution);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void SetRecordRate([In()] int lSessionID, [In()] eRecordRateType eRecRate, [In()] eRecordRateType eAlarmRate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern void ResetRecordState([In()] int lSessionID, [In()] short sCamera);
        /// <summary>
        /// Each mask is an int bitfield that selects which video, audio or text streams to fetch.
        /// The bits line up with the association masks on VELNERIOUnitInfoClass.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern void GetMediaStreams([In()] int lSessionID, [In()] int lVideoMask, [In()] int lAudioMask, [In()] int lTextMask, [In()] System.DateTime beginDateTime, [In()] System.DateTime EndDateTime, [In(), MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        /// <summary>
        /// Combines the three stream masks of GetMediaStreams with the alarm-based selection of
        /// GetAlarmVideo, so it takes both sets of arguments in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern void GetAlarmMediaStreams([In()] int lSessionID, [In()] int lVideoMask, [In()] int lAudioMask, [In()] int lTextMask, [In(), MarshalAs(UnmanagedType.Interface)] VELNERIOAlarmInfo pINTLXAlarmInfo, [In()] short sIncludePreAlarm, [In(), MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern void GetUnitInfo([In()] int lSessionID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern void GetMediaInfo([In(), MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In(), Out(), MarshalAs(UnmanagedType.Interface)] ref INTLXVideoInfo2 pMediaInfo);
        /// <summary>
        /// Rates here are single-precision floats per camera, unlike SetRecordRate, which takes
        /// eRecordRateType enum values for the whole session.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern void SetCameraRecordRate([In()] int lSessionID, [In()] short nCamera, [In()] float fMinRate, [In()] float fNormRate, [In()] float fAlarmRate, [In()] short nPin);
        /// <summary>
        /// Returns its four values through out parameters, so each needs its own variable, and all
        /// four are written when the call returns normally.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern void GetCameraRecordRate([In()] int lSessionID, [In()] short nCamera, out System.Single pfMinRate, out System.Single pfNormRate, out System.Single pfAlarmRate, out System.Int16 pnPin);
        // Explicit interface implementation
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int INTLXRemote2.Connect([In(), MarshalAs(UnmanagedType.BStr)] string bstrUnit, [In()] int lPort, [In(), MarshalAs(UnmanagedType.BStr)] string bstrAuthentication);
        /// <summary>
        /// These explicit INTLXRemote2 members reach the same COM object through its INTLXRemote2
        /// interface, so a call made on an INTLXRemote2 reference lands here rather than on the
        /// public method. They cover every public method except SetCameraRecordRate and
        /// GetCameraRecordRate, and carry no DispId attributes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemote2.Disconnect([In()] int lSessionID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemote2.GetVideo([In()] int lSessionID, [In()] short sCamera, [In()] System.DateTime beginTime, [In()] System.DateTime endTime, [In(), MarshalAs(UnmanagedType.BStr)] string bstrFile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemote2.GetAlarmVideo([In()] int lSessionID, [In(), MarshalAs(UnmanagedType.Interface)] VELNERIOAlarmInfo pINTLXAlarmInfo, [In()] short sIncludePreAlarm, [In(), MarshalAs(UnmanagedType.BStr)] string bstrFile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemote2.GetVideoInfo([In(), MarshalAs(UnmanagedType.BStr)] string bstrFile, [In(), Out(), MarshalAs(UnmanagedType.Interface)] ref INTLXVideoInfo pINTLXVideoInfo);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemote2.GetAlarmList([In()] int lSessionID, [In()] int lCameraFlag, [In()] System.DateTime beginTime, [In()] System.DateTime endTime, [In(), MarshalAs(UnmanagedType.BStr)] string bstrFile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int INTLXRemote2.GetNumAlarms([In(), MarshalAs(UnmanagedType.BStr)] string bstrFile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemote2.GetAlarmInfo([In(), MarshalAs(UnmanagedType.BStr)] string bstrFile, [In()] int lAlarmNumber, [In(), Out(), MarshalAs(UnmanagedType.Interface)] ref VELNERIOAlarmInfo pINTLXAlarmInfo);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemote2.GetStatus([In()] int lSessionID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemote2.CancelRetrieval([In()] int lSessionID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemote2.TimeSync([In()] int lSessionID, [In()] System.DateTime DateTime);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemote2.GenerateAlarm([In()] int lSessionID, [In()] short sCamera, [In()] short sDuration);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemote2.StopAlarm([In()] int lSessionID, [In()] short sCamera);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemote2.SetRecordState([In()] int lSessionID, [In()] short sCamera, [In()] eRecordState eState, [In()] short sPreAlarmTime, [In()] eQualityType eQuality, [In()] eSensitivityType eSensitivity, [In()] eResolutionType eResolution);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemote2.SetRecordRate([In()] int lSessionID, [In()] eRecordRateType eRecRate, [In()] eRecordRateType eAlarmRate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemote2.ResetRecordState([In()] int lSessionID, [In()] short sCamera);
        /// <summary>
        /// The masks keep the public overload's order of video, audio, then text; since all three
        /// are int, swapping them still compiles but selects different streams.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemote2.GetMediaStreams([In()] int lSessionID, [In()] int lVideoMask, [In()] int lAudioMask, [In()] int lTextMask, [In()] System.DateTime beginDateTime, [In()] System.DateTime EndDateTime, [In(), MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemote2.GetAlarmMediaStreams([In()] int lSessionID, [In()] int lVideoMask, [In()] int lAudioMask, [In()] int lTextMask, [In(), MarshalAs(UnmanagedType.Interface)] VELNERIOAlarmInfo pINTLXAlarmInfo, [In()] short sIncludePreAlarm, [In(), MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemote2.GetUnitInfo([In()] int lSessionID);
        /// <summary>
        /// Same in/out contract as the public GetMediaInfo: the COM side may swap pMediaInfo for
        /// another INTLXVideoInfo2 instance, so read it only after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void INTLXRemote2.GetMediaInfo([In(), MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In(), Out(), MarshalAs(UnmanagedType.Interface)] ref INTLXVideoInfo2 pMediaInfo);
    }
}
