/*
 * Declares the managed side of a COM type library: a creatable coclass, event-handler delegates,
 * an enum and several dual interfaces. None of the members has a managed body; the runtime
 * forwards each call to the native COM object. Nothing here holds state. A caller obtains a COM
 * object, for example by constructing FrameProviderClass, casts it to one of these interfaces, and
 * each call is dispatched through the vtable in declaration order or, when late bound, by DispId.
 * No method uses PreserveSig, so a failing HRESULT surfaces as an exception and the declared
 * return type is the native out-retval value.
 */
namespace CalraNia.Sdk
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass wrapper: FCanCreate lets `new FrameProviderClass()` create the native object, and
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so callers
    /// reach members through the listed interfaces. The ComSourceInterfaces string is a
    /// null-separated list of event source interfaces ending in a double null; here it names one
    /// events interface, which the _IFrameProviderEvents_Event interface exposes as .NET events.
    /// </summary>
    [ComImport,
     Guid("CA7B0AA5-578D-40BF-9486-78D8A76E5188"),
     TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("CalraNia.Sdk._IFrameProviderEvents\0\0"), ClassInterface(ClassInterfaceType.None)]
    public class FrameProviderClass : IFrameProvider, FrameProvider, _IFrameProviderEvents_Event, IImageCapture
    {
        /// <summary>
        /// The body lives in the COM object, so the declaration must match the native signature
        /// exactly. Both string inputs cross as BSTRs. The image comes back as a SAFEARRAY of
        /// VT_UI1, which the marshaller hands over as an Array of bytes, with the height and width
        /// as separate out values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode GetSnapshot([In, MarshalAs(UnmanagedType.BStr)] string streamUri, [In, MarshalAs(UnmanagedType.BStr)] string dateTime, [In] int timeout, out int imageHeight, out int imageWidth, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] out Array imageBuffer);
    }

    /// <summary>
    /// ComVisible(false) keeps these handler delegates out of any exported type library; they only
    /// type the managed events. The action arrives as a COM interface pointer because of the
    /// Interface marshalling.
    /// </summary>
    [ComVisible(false)]
    public delegate void ExternalVideoPtzEvents_ExternalCameraControlActionEventHandler([MarshalAs(UnmanagedType.Interface)] VideoPtzControlAction action);

    [ComVisible(false)]
    public delegate void ExternalVideoPtzEvents_ExternalCameraPtzBeginRequestEventHandler([MarshalAs(UnmanagedType.Interface)] VideoPtzBeginControlRequest request);

    /// <summary>
    /// The remove, set and update handlers share one signature, a pane id plus a preset interface
    /// pointer, so one method can be attached to all three events.
    /// </summary>
    [ComVisible(false)]
    public delegate void ExternalVideoPtzEvents_RemoveVirtualPresetEventHandler(int paneId, [MarshalAs(UnmanagedType.Interface)] VirtualPresetItem preset);

    [ComVisible(false)]
    public delegate void ExternalVideoPtzEvents_SetVirtualPresetEventHandler(int paneId, [MarshalAs(UnmanagedType.Interface)] VirtualPresetItem preset);

    [ComVisible(false)]
    public delegate void ExternalVideoPtzEvents_UpdateVirtualPresetEventHandler(int paneId, [MarshalAs(UnmanagedType.Interface)] VirtualPresetItem preset);

    /// <summary>
    /// The Guid gives the enum a fixed identity in the type library. The values carry no explicit
    /// numbers, so they are 0 through 4 in declaration order, and inserting or reordering members
    /// changes the integers the native side receives.
    /// </summary>
    [Guid("53D8CC1B-9D9E-4AFC-A52D-228E97DA2FB9")]
    public enum GainMode
    {
        /// <summary>
        /// Value 0, which is also what a defaulted GainMode field holds.
        /// </summary>
        GAINMODE_REDUCE,
        GAINMODE_NORMAL,
        GAINMODE_BOOST_LOW,
        GAINMODE_BOOST_MEDIUM,
        GAINMODE_BOOST_HIGH
    }

    /// <summary>
    /// Dual interface, reachable through both the vtable and IDispatch. Each method reports success
    /// as a bool return and delivers its result through an out parameter. DateTime arguments cross
    /// as OLE Automation DATE values.
    /// </summary>
    [ComImport, Guid("1E5A3F64-AD15-4B4D-ADA0-B3245729B745"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IADDateTime
    {
        /// <summary>
        /// GetTimeZoneNameFromIndex and GetTimeZoneIndexFromName map between a time-zone index and
        /// its name, so either form can feed the overloads below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        bool GetTimeZoneNameFromIndex([In] int tzIndex, [MarshalAs(UnmanagedType.BStr)] out string timeZoneName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        bool GetTimeZoneIndexFromName([In, MarshalAs(UnmanagedType.BStr)] string timeZoneName, out int tzIndex);
        /// <summary>
        /// C# tells the overloads apart by parameter types, but late-bound callers tell them apart
        /// only by DispId, so every overload has its own id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        bool ConvertUTCToLocal([In, MarshalAs(UnmanagedType.BStr)] string timeZone, [In] DateTime utcTime, out DateTime localTime);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        bool ConvertUTCToLocal([In] int tzIndex, [In] DateTime utcTime, out DateTime localTime);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        bool ConvertLocalToUTC([In, MarshalAs(UnmanagedType.BStr)] string timeZone, [In] DateTime localTime, out DateTime utcTime);
        /// <summary>
        /// Same call as DispId 5 with an extra flag. Daylight-saving handling is passed explicitly
        /// rather than left to the callee.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        bool ConvertLocalToUTC([In, MarshalAs(UnmanagedType.BStr)] string timeZone, [In] DateTime localTime, out DateTime utcTime, [In] bool applyDaylightSavings);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        bool ConvertLocalToUTC([In] int tzIndex, [In] DateTime localTime, out DateTime utcTime);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        bool ConvertLocalToUTC([In] int tzIndex, [In] DateTime localTime, out DateTime utcTime, [In] bool applyDaylightSavings);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetShortTimeZoneName([In] int tzIndex, [In] DateTime utcTime);
        /// <summary>
        /// Third way to look up a time-zone index, returning it through the same out parameter as
        /// GetTimeZoneIndexFromName.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        bool GetTimeZoneIndexFromVelnerioName([In, MarshalAs(UnmanagedType.BStr)] string velnerioName, out int tzIndex);
        /// <summary>
        /// Unlike the other members this returns a DateTimeAmbiguityResult rather than a bool, and
        /// it takes the local time before the zone name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        DateTimeAmbiguityResult IsDateTimeAmbiguous([In] DateTime localTime, [In, MarshalAs(UnmanagedType.BStr)] string timeZone);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        bool IsStandardTime([In] DateTime localTime, [In, MarshalAs(UnmanagedType.BStr)] string timeZone);
    }

    /// <summary>
    /// FNonExtensible means members cannot be added at run time, so late-bound calls to names not
    /// declared here fail. Every setting is a get/set pair on consecutive DispIds, the getter
    /// writing to an out parameter and the setter taking [In].
    /// </summary>
    [Guid("6F004CD8-0D81-477B-B88D-17B0C2F94143"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), ComImport]
    public interface IAlarmSetting
    {
        /// <summary>
        /// DispIds in this interface start at 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        ResultCode GetAlarmRecordDuration(out int RecordDuration);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode SetAlarmRecordDuration([In] int RecordDuration);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetAlarmRecordSensitivity(out RecordSensitivity RecordSensitivity);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode SetAlarmRecordSensitivity([In] RecordSensitivity RecordSensitivity);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetAlarmRecordResolution(out RecordResolution RecordResolution);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode SetAlarmRecordResolution([In] RecordResolution RecordResolution);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        ResultCode GetAlarmRecordQuality(out RecordQuality RecordQuality);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        ResultCode SetAlarmRecordQuality([In] RecordQuality RecordQuality);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetAlarmLatchMessage(out bool LatchMessage);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        ResultCode SetAlarmLatchMessage([In] bool LatchMessage);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetAlarmUnitAlarmOut(out bool UnitAlarmOut);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        ResultCode SetAlarmUnitAlarmOut([In] bool UnitAlarmOut);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetAlarmDisplayMessage(out bool DisplayMessage);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        ResultCode SetAlarmDisplayMessage([In] bool DisplayMessage);
        /// <summary>
        /// From here the DispIds are written in hex: 0x10 is 16, continuing from 15 above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        ResultCode GetAlarmVideoLoss(out bool VideoLoss);
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode SetAlarmVideoLoss([In] bool VideoLoss);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetAlarmMessageAlarm(out bool MessageAlarm);
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode SetAlarmMessageAlarm([In] bool MessageAlarm);
    }

    /// <summary>
    /// Read-only view of one archived camera. Every property has only a getter, and its DispId is
    /// repeated on the accessor.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), ComImport, Guid("9F647CD8-8D86-4D61-9FAE-83CF5B4D308C")]
    public interface IArchiveCameraDetails
    {
        /// <summary>
        /// Typed int here, while IArchiveErrorDetails exposes a property of the same name as a
        /// string.
        /// </summary>
        [DispId(1)]
        int CameraNumber { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(2)]
        string LogicalCameraId { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(3)]
        string cameraName { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(4)]
        string ArchiveTime { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    /// <summary>
    /// Read-only error record for an archive operation; each string property crosses as a BSTR.
    /// </summary>
    [Guid("161AEEF2-C2DD-46A5-B76B-B4A7FD472E8B"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), ComImport]
    public interface IArchiveErrorDetails
    {
        [DispId(1)]
        string CameraNumber { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(2)]
        string LogicalCameraId { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Unlike the other interfaces, the ResultCode is a property value here rather than a
        /// method return.
        /// </summary>
        [DispId(3)]
        ResultCode ErrorCode { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(4)]
        string ErrorInfo { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    /// <summary>
    /// Audio inputs are addressed by an index taken from GetAudioInputList. Per-input settings go
    /// by index alone, while codec and stream settings also take a string key.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), ComImport, Guid("5DD1E7CC-167D-4397-BCD0-2098BC5E7E76")]
    public interface IAudioInput
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        ResultCode GetAudioInputEncoder([In] int audioinputIndex, [MarshalAs(UnmanagedType.BStr)] out string Encoder);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetAudioInputEncoderIndex([In] int audioinputIndex, out int EncoderIndex);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetAudioInputVolume([In] int audioinputIndex, out int Volume);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode SetAudioInputVolume([In] int audioinputIndex, [In] int Volume);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        ResultCode GetAudioInputCodecCount([In] int audioinputIndex, out int CodecCount);
        /// <summary>
        /// Returns a SAFEARRAY of VT_I4, an Array of ints, for the given input.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        ResultCode GetAudioInputCameraAssociation([In] int audioinputIndex, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array CameraAssociation);
        /// <summary>
        /// The string this returns has the same name and type as the strCodecId input of
        /// GetAudioInputCodecName, GetAudioInputCodecMime and GetAudioInputStream, so callers
        /// obtain it here and pass it to those calls.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetAudioInputCodecId([In] int audioinputIndex, [In] int nCodecIndex, [MarshalAs(UnmanagedType.BStr)] out string strCodecId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        ResultCode GetAudioInputCodecName([In] int audioinputIndex, [In, MarshalAs(UnmanagedType.BStr)] string strCodecId, [MarshalAs(UnmanagedType.BStr)] out string strCodecName);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetAudioInputCodecMime([In] int audioinputIndex, [In, MarshalAs(UnmanagedType.BStr)] string strCodecId, [MarshalAs(UnmanagedType.BStr)] out string strMime);
        /// <summary>
        /// The strStream returned here is the key that the bit-rate and quality getters and setters
        /// below take.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode GetAudioInputStream([In] int audioinputIndex, [In, MarshalAs(UnmanagedType.BStr)] string strCodecId, [MarshalAs(UnmanagedType.BStr)] out string strStream);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        ResultCode GetAudioInputCodecBitRate([In] int audioinputIndex, [In, MarshalAs(UnmanagedType.BStr)] string strStream, out int nBitRate);
        /// <summary>
        /// nBitRate has no [In] attribute, but as a by-value int it is still marshalled inbound
        /// only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        ResultCode SetAudioInputCodecBitRate([In] int audioinputIndex, [In, MarshalAs(UnmanagedType.BStr)] string strStream, int nBitRate);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        ResultCode GetAudioInputCodecQuality([In] int audioinputIndex, [In, MarshalAs(UnmanagedType.BStr)] string strStream, out int nQuality);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode SetAudioInputCodecQuality([In] int audioinputIndex, [In, MarshalAs(UnmanagedType.BStr)] string strStream, [In] int nQuality);
        /// <summary>
        /// Returns the input indexes as a SAFEARRAY of VT_I4.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        ResultCode GetAudioInputList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array audioInputList);
    }

    /// <summary>
    /// Plain dual interface without FNonExtensible. All three methods identify the target camera by
    /// an int id.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("92B6A584-3376-457E-859A-0014C0ABA126"), ComImport]
    public interface IAudioRouter
    {
        /// <summary>
        /// Every audio format detail is passed as a separate scalar; the only string is
        /// encodingType, which crosses as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        ResultCode RouteAudioToCamera([In] int udpListenPort, [In] int destinationCameraId, [In] int volumeLevel, [In] int channel, [In] int endianness, [In, MarshalAs(UnmanagedType.BStr)] string encodingType, [In] int bitRate, [In] int encodingWidth, [In] int encodingDepth, [In] bool isSigned);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        ResultCode RemoveAudioRoute([In] int cameraId);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode SendAudioRouteKeepAlive([In] int cameraId);
    }

    /// <summary>
    /// COM interop does not inherit a base interface's vtable slots, so this interface repeats the
    /// three IAudioRouter methods with `new`, in the same order and with the same DispIds, before
    /// adding its own. Removing or reordering them would shift RouteAudioToCamera2 into the wrong
    /// vtable slot.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), ComImport, Guid("E616834D-278D-422B-9840-35CA60ABCD51")]
    public interface IAudioRouter2 : IAudioRouter
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        new ResultCode RouteAudioToCamera([In] int udpListenPort, [In] int destinationCameraId, [In] int volumeLevel, [In] int channel, [In] int endianness, [In, MarshalAs(UnmanagedType.BStr)] string encodingType, [In] int bitRate, [In] int encodingWidth, [In] int encodingDepth, [In] bool isSigned);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        new ResultCode RemoveAudioRoute([In] int cameraId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        new ResultCode SendAudioRouteKeepAlive([In] int cameraId);
        /// <summary>
        /// Same parameters as RouteAudioToCamera followed by connectionType and bufferSize, on its
        /// own DispId 4.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode RouteAudioToCamera2([In] int udpListenPort, [In] int destinationCameraId, [In] int volumeLevel, [In] int channel, [In] int endianness, [In, MarshalAs(UnmanagedType.BStr)] string encodingType, [In] int bitRate, [In] int encodingWidth, [In] int encodingDepth, [In] bool isSigned, [In, MarshalAs(UnmanagedType.BStr)] string connectionType, [In] int bufferSize);
    }

    /// <summary>
    /// Unlike the interfaces above, both methods return a raw int rather than a ResultCode.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), ComImport, Guid("80956EB4-2617-40D5-9AAE-F971FF00D7B6")]
    public interface IBandwidthManager
    {
        /// <summary>
        /// Takes the limit by value and returns an int, which is still the native retval, since a
        /// failing HRESULT becomes an exception.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        int SetBandwidth([In] int BandwidthLimit);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        int GetBandwidth();
    }
}
