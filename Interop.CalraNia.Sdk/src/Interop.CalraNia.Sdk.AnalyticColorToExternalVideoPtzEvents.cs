/*
 * Declares the managed view of a COM type library: enums whose values cross the boundary as plain
 * integers, a creatable COM class whose extern members the runtime forwards to a native object,
 * and dispatch event interfaces with matching delegate types. Requests go out through the class
 * wrappers and return as int, bool or ResultCode values or as out parameters. Notifications come
 * back through the IDispatch source interfaces, matched by DispId, to handlers typed by the
 * ComVisible(false) delegates. Some enums use single-bit values that can be combined with bitwise
 * OR, and others are plain sequential codes that must be compared with ==.
 */
namespace CalraNia.Sdk
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Apart from Any at zero, each member is a distinct single bit from 0x1 to 0x100, so colors
    /// can be combined, e.g. Red | Blue = 0x11. Without a Flags attribute, ToString on such a
    /// combination prints the number rather than the names. Because Any is zero, (value &amp;
    /// AnalyticColor_Any) is zero for every value, so test for Any with ==.
    /// </summary>
    [Guid("7BBCDEB3-9E71-4119-9B12-F0E16E1C0681")]
    public enum AnalyticColor
    {
        AnalyticColor_Any = 0,
        AnalyticColor_Red = 1,
        AnalyticColor_Yellow = 2,
        AnalyticColor_Green = 4,
        AnalyticColor_Cyan = 8,
        AnalyticColor_Blue = 0x10,
        AnalyticColor_Magenta = 0x20,
        AnalyticColor_Black = 0x40,
        AnalyticColor_Gray = 0x80,
        AnalyticColor_White = 0x100
    }

    /// <summary>
    /// These are sequential codes, not bits. NotSet is zero, so a field that was never assigned
    /// reads as NotSet.
    /// </summary>
    [Guid("29B8DFB9-CC49-4C32-B08F-809424F53B51")]
    public enum AnalyticDirection
    {
        AnalyticDirection_NotSet = 0,
        AnalyticDirection_North = 1,
        AnalyticDirection_East = 2,
        AnalyticDirection_South = 3,
        AnalyticDirection_West = 4
    }

    /// <summary>
    /// NotSet is the zero default, so a list type has to be chosen explicitly before Exclude or
    /// Include takes effect.
    /// </summary>
    [Guid("E3A6F010-39C7-4F19-9AC7-D9D076D25A8E")]
    public enum AnalyticFaceSearchListType
    {
        AnalyticFaceSearchListType_NotSet = 0,
        AnalyticFaceSearchListType_Exclude = 1,
        AnalyticFaceSearchListType_Include = 2
    }

    /// <summary>
    /// This enum uses the same numbers as AnalyticFaceSearchListType but is a separate type, so
    /// converting between the two needs an explicit cast through int.
    /// </summary>
    [Guid("7DE66AC9-9D06-4E9C-BB43-0B30DC2E35A3")]
    public enum AnalyticLprSearchListType
    {
        AnalyticLprSearchListType_NotSet = 0,
        AnalyticLprSearchListType_Exclude = 1,
        AnalyticLprSearchListType_Include = 2
    }

    /// <summary>
    /// The values rise from Empty at 0 to Long at 3, and C# compares enums by their underlying
    /// numbers, so a test such as zone &gt;= AnalyticQueueMeasurementZone_Medium selects Medium and
    /// Long.
    /// </summary>
    [Guid("34FB807C-19AC-444D-BC27-E6CE168F8D1E")]
    public enum AnalyticQueueMeasurementZone
    {
        AnalyticQueueMeasurementZone_Empty = 0,
        AnalyticQueueMeasurementZone_Short = 1,
        AnalyticQueueMeasurementZone_Medium = 2,
        AnalyticQueueMeasurementZone_Long = 3
    }

    /// <summary>
    /// Hardware and channel states share one sequence, so a single value reports only one of them.
    /// Zero is HardwareAvailable, so a default value reads as available.
    /// </summary>
    [Guid("D85F414A-5906-4BB6-85F4-204DC371269A")]
    public enum AudioDeviceStatus
    {
        AudioDeviceStatus_AudioHardwareAvailable = 0,
        AudioDeviceStatus_AudioHardwareUnavailable = 1,
        AudioDeviceStatus_AudioChannelAvailable = 2,
        AudioDeviceStatus_AudioChannelUnavailable = 3
    }

    [Guid("171D3DC2-C517-4128-9AC2-F4F0EBF0724F")]
    public enum AudioStatus
    {
        AudioStatus_Stopped = 0,
        AudioStatus_Started = 1
    }

    /// <summary>
    /// ComImport together with FCanCreate lets new create the native object, with this Guid as its
    /// class id. ClassInterfaceType.None generates no class interface, so COM callers reach the
    /// methods only through the listed interfaces. The extern InternalCall members have no managed
    /// body, and the runtime forwards each call to the native object.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("5FDAECDA-004B-4E14-9057-B16E0E4BC410")]
    public class BandwidthManagerClass : IBandwidthManager4, BandwidthManager, IBandwidthManager3, IBandwidthManager2, IBandwidthManager
    {
        /// <summary>
        /// DispIds 1 to 14 identify these members to late-bound IDispatch callers and have to match
        /// the native type library. Methods 1 to 6 return int or bool, while methods 7 to 14 return
        /// ResultCode.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern int SetBandwidth([In] int BandwidthLimit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern int GetBandwidth();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern int SetVPNMode([In] bool vpnMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern bool GetVPNMode();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern int SetTCPMode([In] bool tcpMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        public virtual extern bool GetTCPMode();
        /// <summary>
        /// The four ports are passed in a fixed order: workstation start, workstation end, recorder
        /// start, recorder end. GetUdpPortRanges returns them in the same order as out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern ResultCode SetUdpPortRanges([In] int WorkstationStartUdpPort, [In] int WorkstationEndUdpPort, [In] int RecorderStartUdpPort, [In] int RecorderEndUdpPort);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        public virtual extern ResultCode GetUdpPortRanges(out int WorkstationStartUdpPort, out int WorkstationEndUdpPort, out int RecorderStartUdpPort, out int RecorderEndUdpPort);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        public virtual extern ResultCode SetThrottlingStreamingPreference([In] ThrottlingStreamingPreference PreferredThrottling);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        public virtual extern ResultCode GetThrottlingStreamingPreference(out ThrottlingStreamingPreference PreferredThrottling);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        public virtual extern ResultCode SetStreamSelectorPreference([In] StreamSelectorPreference StreamSelector);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        public virtual extern ResultCode GetStreamSelectorPreference(out StreamSelectorPreference StreamSelector);
        /// <summary>
        /// There is a LAN and a WAN value for each of RTSP and RTP. GetRtspRtpTimeouts hands back
        /// all four in the same order that SetRtspRtpTimeouts takes them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        public virtual extern ResultCode SetRtspRtpTimeouts([In] int RtspLanTimeout, [In] int RtspWanTimeout, [In] int RtpLanTimeout, [In] int RtpWanTimeout);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        public virtual extern ResultCode GetRtspRtpTimeouts(out int RtspLanTimeout, out int RtspWanTimeout, out int RtpLanTimeout, out int RtpWanTimeout);
        /// <summary>
        /// This class declares twelve explicit members for IBandwidthManager3, each repeating a
        /// public member with the same signature. A call made through an IBandwidthManager3
        /// reference binds here, so this block has to follow that interface's own method order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern int IBandwidthManager3.SetBandwidth([In] int BandwidthLimit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern int IBandwidthManager3.GetBandwidth();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern int IBandwidthManager3.SetVPNMode([In] bool vpnMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern bool IBandwidthManager3.GetVPNMode();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern int IBandwidthManager3.SetTCPMode([In] bool tcpMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern bool IBandwidthManager3.GetTCPMode();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode IBandwidthManager3.SetUdpPortRanges([In] int WorkstationStartUdpPort, [In] int WorkstationEndUdpPort, [In] int RecorderStartUdpPort, [In] int RecorderEndUdpPort);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode IBandwidthManager3.GetUdpPortRanges(out int WorkstationStartUdpPort, out int WorkstationEndUdpPort, out int RecorderStartUdpPort, out int RecorderEndUdpPort);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode IBandwidthManager3.SetThrottlingStreamingPreference([In] ThrottlingStreamingPreference PreferredThrottling);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode IBandwidthManager3.GetThrottlingStreamingPreference(out ThrottlingStreamingPreference PreferredThrottling);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode IBandwidthManager3.SetStreamSelectorPreference([In] StreamSelectorPreference StreamSelector);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern ResultCode IBandwidthManager3.GetStreamSelectorPreference(out StreamSelectorPreference StreamSelector);
        /// <summary>
        /// IBandwidthManager2 receives the first six public methods, from SetBandwidth through
        /// GetTCPMode, in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern int IBandwidthManager2.SetBandwidth([In] int BandwidthLimit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern int IBandwidthManager2.GetBandwidth();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern int IBandwidthManager2.SetVPNMode([In] bool vpnMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern bool IBandwidthManager2.GetVPNMode();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern int IBandwidthManager2.SetTCPMode([In] bool tcpMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern bool IBandwidthManager2.GetTCPMode();
        /// <summary>
        /// The base IBandwidthManager receives only SetBandwidth and GetBandwidth.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern int IBandwidthManager.SetBandwidth([In] int BandwidthLimit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern int IBandwidthManager.GetBandwidth();
    }

    /// <summary>
    /// Most members are single bits, and no member uses 0x1. TamperedAlarm 0x60000 equals Exit
    /// 0x20000 | Background 0x40000, and DataRetention_Normal 0x600000 equals Max 0x200000 | Min
    /// 0x400000. As a result, (status &amp; TamperedAlarm) != 0 is also true for Exit alone, while
    /// (status &amp; TamperedAlarm) == TamperedAlarm requires both bits.
    /// </summary>
    [Guid("0F85024D-F39E-4325-800C-DD1079350057")]
    public enum CameraAlertStatus
    {
        CameraAlertStatus_Normal = 0,
        CameraAlertStatus_Motion = 2,
        CameraAlertStatus_Filter = 4,
        CameraAlertStatus_VideoLoss = 8,
        CameraAlertStatus_Analytics = 0x10,
        CameraAlertStatus_DryContact = 0x20,
        CameraAlertStatus_UserAlarm = 0x40,
        CameraAlertStatus_PerimeterProtection = 0x80,
        CameraAlertStatus_LightChange = 0x100,
        CameraAlertStatus_MotionException = 0x200,
        CameraAlertStatus_TextException = 0x400,
        CameraAlertStatus_ExternalAlarm = 0x800,
        CameraAlertStatus_Museum = 0x1000,
        CameraForeground_UserAlarm = 0x2000,
        CameraDirection_UserAlarm = 0x4000,
        CameraLinger_UserAlarm = 0x8000,
        CameraEnter_UserAlarm = 0x10000,
        CameraExit_UserAlarm = 0x20000,
        CameraBackground_UserAlarm = 0x40000,
        CameraAlertStatus_TamperedAlarm = 0x60000,
        CameraEdgeFace_UserAlarm = 0x80000,
        CameraEdgeBlur_UserAlarm = 0x100000,
        CameraDataRetention_Max = 0x200000,
        CameraDataRetention_Min = 0x400000,
        CameraDataRetention_Normal = 0x600000,
        CameraDwell_UserAlarm = 0x800000,
        CameraQueue_UserAlarm = 0x1000000,
        CameraCrowd_UserAlarm = 0x2000000
    }

    /// <summary>
    /// These are sequential modes from OFF at 0 to ALARM_ALWAYS at 3, so a default value reads as
    /// recording off.
    /// </summary>
    [Guid("1790FB93-27B7-42AD-93E7-FB9E99A6617C")]
    public enum CameraRecordMode
    {
        CAMERARECORDMODE_OFF = 0,
        CAMERARECORDMODE_NORMAL_ALWAYS = 1,
        CAMERARECORDMODE_NORMAL_OFF_ALARM_ON = 2,
        CAMERARECORDMODE_ALARM_ALWAYS = 3
    }

    /// <summary>
    /// These are sequential codes 0 to 9, not bits, so compare them with ==. ADD and REMOVE share
    /// the sequence with the run states.
    /// </summary>
    [Guid("6A4C19D9-3BDB-4DA9-8E2D-AD72E6329DE8")]
    public enum CameraStatus
    {
        CAMERASTATUS_ACTIVE = 0,
        CAMERASTATUS_ALARM = 1,
        CAMERASTATUS_DISABLED = 2,
        CAMERASTATUS_SELARCHIVE = 3,
        CAMERASTATUS_UNKNOWN = 4,
        CAMERASTATUS_STOPPED = 5,
        CAMERASTATUS_NORMAL = 6,
        CAMERASTATUS_VIDEOLOSS = 7,
        CAMERASTATUS_ADD = 8,
        CAMERASTATUS_REMOVE = 9
    }

    /// <summary>
    /// Zero is InvalidStorePath, so a default-initialized value looks the same as that real error.
    /// No members exist for 4 or 13, and BandwidthExhausted is 0x10, which is 16, directly after
    /// 15.
    /// </summary>
    [Guid("337487B9-8D66-42CF-9579-7E093E166808")]
    public enum ClipRetrievalError
    {
        ClipRetrievalError_InvalidStorePath = 0,
        ClipRetrievalError_SocketConnectFail = 1,
        ClipRetrievalError_ExportCreateFail = 2,
        ClipRetrievalError_OpenSessionFail = 3,
        ClipRetrievalError_InvalidMediaUrl = 5,
        ClipRetrievalError_TransferNoMedia = 6,
        ClipRetrievalError_TransferError = 7,
        ClipRetrievalError_TransferBusy = 8,
        ClipRetrievalError_TransferDisconnect = 9,
        ClipRetrievalError_TransferCanceled = 10,
        ClipRetrievalError_TransferFileFull = 11,
        ClipRetrievalError_TransferDriveFull = 12,
        ClipRetrievalError_SecureInvalidCA = 14,
        ClipRetrievalError_TimeSyncError = 15,
        ClipRetrievalError_BandwidthExhausted = 0x10
    }

    /// <summary>
    /// The native side raises these callbacks through IDispatch::Invoke by DispId, so DispIds 1 to
    /// 3 must match the source. Each callback passes the Recorders.Recorder that raised it together
    /// with its own args interface.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("777D8C59-604C-409D-B4A6-C31A89CDC3F3")]
    public interface ClipRetrieveEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void ClipRetrieveProgressEvent([In, MarshalAs(UnmanagedType.Interface)] Recorders.Recorder recorderInstance, [In, MarshalAs(UnmanagedType.Interface)] IClipRetrieveProgressEventArgs args);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ClipRetrieveErrorEvent([In, MarshalAs(UnmanagedType.Interface)] Recorders.Recorder recorderInstance, [In, MarshalAs(UnmanagedType.Interface)] IClipRetrieveErrorEventArgs args);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void ClipRetrieveCompleteEvent([In, MarshalAs(UnmanagedType.Interface)] Recorders.Recorder recorderInstance, [In, MarshalAs(UnmanagedType.Interface)] IClipRetrieveCompleteEventArgs args);
    }

    /// <summary>
    /// DispIds only need to be unique within one dispinterface, so this DispId 1 does not clash
    /// with ClipRetrieveProgressEvent in ClipRetrieveEvents.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("65601965-02CD-456B-A61B-49F6D3509334")]
    public interface ClipRetrieveEvents2
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void ClipRetrieveProgressEvent2([In, MarshalAs(UnmanagedType.Interface)] Recorders.Recorder recorderInstance, [In, MarshalAs(UnmanagedType.Interface)] IClipRetrieveProgressEventArgs2 args);
    }

    /// <summary>
    /// ComVisible(false) keeps this handler type out of COM export. Its parameters mirror
    /// ClipRetrieveCompleteEvent one for one, so a change to either one needs the same change in
    /// the other.
    /// </summary>
    [ComVisible(false)]
    public delegate void ClipRetrieveEvents_ClipRetrieveCompleteEventEventHandler([In, MarshalAs(UnmanagedType.Interface)] Recorders.Recorder recorderInstance, [In, MarshalAs(UnmanagedType.Interface)] IClipRetrieveCompleteEventArgs args);

    /// <summary>
    /// This delegate mirrors ClipRetrieveErrorEvent parameter for parameter, including the
    /// Interface marshaling on both arguments.
    /// </summary>
    [ComVisible(false)]
    public delegate void ClipRetrieveEvents_ClipRetrieveErrorEventEventHandler([In, MarshalAs(UnmanagedType.Interface)] Recorders.Recorder recorderInstance, [In, MarshalAs(UnmanagedType.Interface)] IClipRetrieveErrorEventArgs args);

    /// <summary>
    /// This delegate mirrors ClipRetrieveProgressEvent. ClipRetrieveProgressEvent2 uses a different
    /// args type, so this delegate does not fit that event.
    /// </summary>
    [ComVisible(false)]
    public delegate void ClipRetrieveEvents_ClipRetrieveProgressEventEventHandler([In, MarshalAs(UnmanagedType.Interface)] Recorders.Recorder recorderInstance, [In, MarshalAs(UnmanagedType.Interface)] IClipRetrieveProgressEventArgs args);

    /// <summary>
    /// DISABLED is zero and is therefore the default. The other two values distinguish all cameras
    /// from selected cameras.
    /// </summary>
    [Guid("396AF0F9-3A8A-4BEB-ABEA-3F182B315CB1")]
    public enum Datalifetime
    {
        DATALIFETIME_DISABLED = 0,
        DATALIFETIME_ENABLED_ALL_CAMERAS = 1,
        DATALIFETIME_ENABLED_SELECTED_CAMERAS = 2
    }

    /// <summary>
    /// Valid is zero, so an unset result reads as valid. The other three are distinct codes to be
    /// compared with ==.
    /// </summary>
    [Guid("8DA68398-EB61-4CD8-BB4F-261378C268F8")]
    public enum DateTimeAmbiguityResult
    {
        DateTimeAmbiguityResult_Valid = 0,
        DateTimeAmbiguityResult_Ambiguous = 1,
        DateTimeAmbiguityResult_Invalid = 2,
        DateTimeAmbiguityResult_MissingHour = 3
    }

    /// <summary>
    /// ComSourceInterfaces names DeviceDiscoveryEvents as the outgoing interface; the string lists
    /// full type names separated by \0 and closed by a double \0. OnDeviceDiscovered is the managed
    /// event through which handlers receive that source's callbacks.
    /// </summary>
    [Guid("B9075F1E-8C76-412F-81FB-ADDD1472E2B4"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("CalraNia.Sdk.DeviceDiscoveryEvents\0\0"), ComImport]
    public class DeviceDiscoveryClass : IDeviceDiscovery, DeviceDiscovery, DeviceDiscoveryEvents_Event
    {
        public virtual extern event DeviceDiscoveryEvents_OnDeviceDiscoveredEventHandler OnDeviceDiscovered;
        /// <summary>
        /// arDiscoveryFilter is marshaled as a SAFEARRAY of IDispatch elements typed
        /// IDiscoveryFilter, so each element must be a COM object that implements that interface.
        /// The DiscoveryId written on return is the key for CancelDiscovery. It also comes back as
        /// the first argument of each OnDeviceDiscovered callback, so a handler can match events to
        /// the call that started them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern ResultCode DiscoverDevice([In] DiscoveredDeviceType DeviceType, [In] int duration, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(IDiscoveryFilter))] Array arDiscoveryFilter, out int DiscoveryId);
        /// <summary>
        /// Pass the DiscoveryId that DiscoverDevice returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern ResultCode CancelDiscovery([In] int DiscoveryId);
    }

    [ComImport, Guid("D055F546-53BA-4068-9222-B33EF6C4F305"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface DeviceDiscoveryEvents
    {
        /// <summary>
        /// The native side calls this by DispId 1. DiscoveryId carries the value that
        /// DiscoverDevice produced.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void OnDeviceDiscovered([In] int DiscoveryId, [MarshalAs(UnmanagedType.Interface)] IDiscoveredDeviceInfo discoveredDeviceEventArgs);
    }

    /// <summary>
    /// This delegate's parameters must match OnDeviceDiscovered on DeviceDiscoveryEvents exactly,
    /// because it types the event declared on DeviceDiscoveryClass.
    /// </summary>
    [ComVisible(false)]
    public delegate void DeviceDiscoveryEvents_OnDeviceDiscoveredEventHandler([In] int DiscoveryId, [MarshalAs(UnmanagedType.Interface)] IDiscoveredDeviceInfo discoveredDeviceEventArgs);

    /// <summary>
    /// These are eight sequential values, not bits, so UpLeft cannot be built from Up | Left: 0 | 2
    /// gives 2, which is Left, not UpLeft (4).
    /// </summary>
    [Guid("A1520631-C188-4552-B6C9-8B371CF9D678")]
    public enum Direction
    {
        Up = 0,
        Down = 1,
        Left = 2,
        Right = 3,
        UpLeft = 4,
        UpRight = 5,
        DownLeft = 6,
        DownRight = 7
    }

    /// <summary>
    /// Unknown is zero and is the default. GatheringInfo is 3, after both Completed states, so a
    /// numeric order test does not separate finished states from unfinished ones.
    /// </summary>
    [Guid("C2C9D881-2BF1-4E64-A5A1-CAA49277C1FE")]
    public enum DiscoveredDeviceConnectionType
    {
        DeviceConnection_Unknown = 0,
        DeviceConnection_CompletedIPNormal = 1,
        DeviceConnection_CompletedIPSpecial = 2,
        DeviceConnection_GatheringInfo = 3
    }

    /// <summary>
    /// Unknown is zero, so a default value is distinct from NotNeeded (1).
    /// </summary>
    [Guid("D64AEEAD-8FA3-4445-9555-85502C701FF7")]
    public enum DiscoveredDeviceLicenseType
    {
        DeviceLicense_Unknown = 0,
        DeviceLicense_NotNeeded = 1,
        DeviceLicense_CalraNia = 2,
        DeviceLicense_General = 3
    }

    /// <summary>
    /// Unknown is zero and Normal is 4, so a default-initialized status does not read as Normal.
    /// </summary>
    [Guid("DECE1999-723D-42C9-98DA-F008A74E61B2")]
    public enum DiscoveredDeviceStatusType
    {
        DeviceStatus_Unknown = 0,
        DeviceStatus_Added = 1,
        DeviceStatus_Removed = 2,
        DeviceStatus_Changed = 3,
        DeviceStatus_Normal = 4
    }

    /// <summary>
    /// Unknown is zero and every other member is a single bit from 0x1 to 0x80. The recorder kinds
    /// occupy 0x8 through 0x80, and 0x8 + 0x10 + 0x20 + 0x40 + 0x80 = 0xF8, so (type &amp; 0xF8) !=
    /// 0 tests for any recorder kind.
    /// </summary>
    [Guid("4D781785-00F5-4A29-B2A9-43921EDD8888")]
    public enum DiscoveredDeviceType
    {
        DeviceType_Unknown = 0,
        DeviceType_Video = 1,
        DeviceType_Audio = 2,
        DeviceType_Text = 4,
        DeviceType_Recorder_VideoEdgeNVR = 8,
        DeviceType_Recorder_Intellex = 0x10,
        DeviceType_Recorder_Hdvr = 0x20,
        DeviceType_Recorder_Tvr = 0x40,
        DeviceType_Recorder_Holis = 0x80
    }

    /// <summary>
    /// NORMAL is zero, so a default value reads as normal.
    /// </summary>
    [Guid("AA385958-8F8B-4727-9928-E1F20355817D")]
    public enum DiskStatus
    {
        DISKSTATUS_NORMAL = 0,
        DISKSTATUS_UNAVAILABLE = 1
    }

    /// <summary>
    /// None is 2, not 0, so a default-initialized value reads as DraggedPane rather than None.
    /// </summary>
    [Guid("342A88FE-36BF-4512-B64C-0A28D2DDB68C")]
    public enum DragDropHighlightType
    {
        DragDropHighlightType_DraggedPane = 0,
        DragDropHighlightType_DroppedPane = 1,
        DragDropHighlightType_None = 2
    }

    /// <summary>
    /// The native side raises these six callbacks by DispIds 1 to 6. The four virtual preset
    /// callbacks all take a pane id together with the VirtualPresetItem concerned.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("90AA0894-5D10-4772-A662-BC461B915C11"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ExternalVideoPtzEvents
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void ExternalCameraPtzBeginRequest([MarshalAs(UnmanagedType.Interface)] VideoPtzBeginControlRequest request);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void ExternalCameraControlAction([MarshalAs(UnmanagedType.Interface)] VideoPtzControlAction action);
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddVirtualPreset(int paneId, [MarshalAs(UnmanagedType.Interface)] VirtualPresetItem preset);
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveVirtualPreset(int paneId, [MarshalAs(UnmanagedType.Interface)] VirtualPresetItem preset);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void UpdateVirtualPreset(int paneId, [MarshalAs(UnmanagedType.Interface)] VirtualPresetItem preset);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void SetVirtualPreset(int paneId, [MarshalAs(UnmanagedType.Interface)] VirtualPresetItem preset);
    }

    /// <summary>
    /// The parameters match AddVirtualPreset, pane id first and then the preset, so a handler of
    /// this type receives the same arguments as that callback.
    /// </summary>
    [ComVisible(false)]
    public delegate void ExternalVideoPtzEvents_AddVirtualPresetEventHandler(int paneId, [MarshalAs(UnmanagedType.Interface)] VirtualPresetItem preset);
}
