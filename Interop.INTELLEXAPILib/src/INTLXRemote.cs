/*
 * Declares the COM interface for a unit reached by name, port and an authentication string.
 * Through it a caller connects, fetches video and alarm lists into files, reads those files back,
 * and sets alarms, recording state and rates. Most calls take an lSessionID int, while
 * GetVideoInfo, GetNumAlarms and GetAlarmInfo take only a file path.
 */
namespace INTELLEXAPILib
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport means the implementation lives in an unmanaged COM object. As a dual interface,
    /// its vtable order must match the declaration order here, so methods must not be reordered or
    /// inserted in the middle.
    /// </summary>
    [Guid("B632A52E-E54A-11D4-BF3C-00A0CC511FBA"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface INTLXRemote
    {
        /// <summary>
        /// Late-bound IDispatch callers invoke members by these DispIds, so each number must stay
        /// paired with its method.
        /// </summary>
        [DispId(1)]
        int Connect([In, MarshalAs(UnmanagedType.BStr)] string bstrUnit, [In] int lPort, [In, MarshalAs(UnmanagedType.BStr)] string bstrAuthentication);
        [DispId(2)]
        void Disconnect([In] int lSessionID);
        /// <summary>
        /// DateTime parameters are marshaled by default as OLE Automation DATE values, which carry
        /// no time-zone information.
        /// </summary>
        [DispId(3)]
        void GetVideo([In] int lSessionID, [In] short sCamera, [In] DateTime beginTime, [In] DateTime endTime, [In, MarshalAs(UnmanagedType.BStr)] string bstrFile);
        [DispId(4)]
        void GetAlarmVideo([In] int lSessionID, [In, MarshalAs(UnmanagedType.Interface)] VELNERIOAlarmInfo pINTLXAlarmInfo, [In] short sIncludePreAlarm, [In, MarshalAs(UnmanagedType.BStr)] string bstrFile);
        /// <summary>
        /// With ref plus In and Out, the COM method can read the passed object pointer and hand
        /// back a different one, so the caller's variable may be replaced.
        /// </summary>
        [DispId(5)]
        void GetVideoInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In, Out, MarshalAs(UnmanagedType.Interface)] ref INTLXVideoInfo pINTLXVideoInfo);
        [DispId(6)]
        void GetAlarmList([In] int lSessionID, [In] int lCameraFlag, [In] DateTime beginTime, [In] DateTime endTime, [In, MarshalAs(UnmanagedType.BStr)] string bstrFile);
        [DispId(7)]
        int GetNumAlarms([In, MarshalAs(UnmanagedType.BStr)] string bstrFile);
        [DispId(8)]
        void GetAlarmInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int lAlarmNumber, [In, Out, MarshalAs(UnmanagedType.Interface)] ref VELNERIOAlarmInfo pINTLXAlarmInfo);
        [DispId(9)]
        void GetStatus([In] int lSessionID);
        [DispId(10)]
        void CancelRetrieval([In] int lSessionID);
        [DispId(11)]
        void TimeSync([In] int lSessionID, [In] DateTime DateTime);
        [DispId(12)]
        void GenerateAlarm([In] int lSessionID, [In] short sCamera, [In] short sDuration);
        [DispId(13)]
        void StopAlarm([In] int lSessionID, [In] short sCamera);
        /// <summary>
        /// Enum parameters cross as their underlying integer values, so the member values must
        /// match what the COM object expects.
        /// </summary>
        [DispId(14)]
        void SetRecordState([In] int lSessionID, [In] short sCamera, [In] eRecordState eState, [In] short sPreAlarmTime, [In] eQualityType eQuality, [In] eSensitivityType eSensitivity, [In] eResolutionType eResolution);
        [DispId(15)]
        void SetRecordRate([In] int lSessionID, [In] eRecordRateType eRecRate, [In] eRecordRateType eAlarmRate);
        [DispId(16)]
        void ResetRecordState([In] int lSessionID, [In] short sCamera);
    }
}
