/*
 * Declares a dual COM interface that the runtime binds by its GUID to an existing unmanaged
 * object, so callers read unit status through members with no managed body. Every member is
 * read-only except XmlString. Per-camera values take a short camera number and are exposed as one
 * indexer plus separate get_ methods. Each call crosses the COM boundary and returns a scalar, an
 * enum, or a BSTR marshaled into a managed string.
 */
namespace INTELLEXAPILib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType 0x1040 combines the dual and dispatchable flags. Members can therefore be
    /// reached through vtable slots, in declaration order, and through IDispatch by DispId.
    /// Reordering declarations here shifts the slots.
    /// </summary>
    [Guid("C05D1227-C110-49B9-A9A0-8C3107A87209"), TypeLibType(0x1040), ComImport]
    public interface INTLXUnitStatus2 : INTLXUnitStatus
    {
        /// <summary>
        /// MethodImpl with InternalCall and the Runtime code type marks each accessor as
        /// implemented by the runtime's COM call path, which is why none has a body.
        /// </summary>
        [DispId(1)]
        int EstimatedRemainingImages { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] get; }
        [DispId(2)]
        short NTSC { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] get; }
        [DispId(3)]
        short NumCameras { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(4)]
        eRecordRateType RecordRate { [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(5)]
        eRecordMode RecordMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)] get; }
        [DispId(6)]
        eScheduleMode ScheduleMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)] get; }
        [DispId(7)]
        int TimeSpan { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)] get; }
        [DispId(8)]
        int TotalImages { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)] get; }
        [DispId(9)]
        string Version { [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(10)]
        short IsRecording { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)] get; }
        /// <summary>
        /// IndexerName makes this indexer compile to get_Quality, beside the other per-camera get_
        /// methods. C# allows only one indexer per type, so the other per-camera getters are
        /// declared as SpecialName methods.
        /// </summary>
        [IndexerName("Quality"), DispId(11)]
        eQualityType this[[In] short iCameraNum] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12), SpecialName]
        eSensitivityType get_Sensitivity([In] short iCameraNum);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13), SpecialName]
        eCameraModeType get_CameraMode([In] short iCameraNum);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        short get_CameraStopped([In] short iCameraNum);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        short get_CameraConnected([In] short iCameraNum);
        [DispId(16), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_PreAlarmTime([In] short iCameraNum);
        /// <summary>
        /// 0x11 is 17, continuing the per-camera DispIds 12 to 16 declared above.
        /// </summary>
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        eRecordRateType get_CameraRecordRate([In] short iCameraNum);
        /// <summary>
        /// TypeLibFunc 0x40 is the hidden flag, set on the setter only, so type-library browsers
        /// hide the write while the getter stays visible. Both directions marshal as BSTR.
        /// </summary>
        [DispId(100)]
        string XmlString { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(100)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(100), TypeLibFunc(0x40)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x65)]
        string RecordRateString { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x65)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x66), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CameraRecordRateString([In] short iCameraNum);
        [DispId(0x67)]
        int LiveVideoPermissions { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x67)] get; }
        [DispId(0x68)]
        int TimeZoneDelta { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68)] get; }
        /// <summary>
        /// DispId 20 is declared after 0x65 to 0x68 (101 to 104), so DispIds do not follow
        /// declaration order and cannot be inferred from position.
        /// </summary>
        [DispId(20)]
        int CurrentLiveClients { [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }
}
