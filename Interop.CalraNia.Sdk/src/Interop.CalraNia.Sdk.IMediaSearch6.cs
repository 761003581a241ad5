/*
 * Declares the managed view of a COM search interface that extends IMediaSearch5. The runtime
 * binds a server object to it when the caller casts that object to this interface. Most Perform
 * calls take a camera channel, a grid region with its X and Y dimensions, and a start and stop
 * time. Each call then adds its own search-specific arguments. These Perform calls return a plain
 * int, while the capability, support, customer and video queries return a ResultCode and pass
 * their data back through out parameters. The two Cancel methods take an int SearchId.
 */
namespace CalraNia.Sdk
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// ComImport means the runtime does not implement this interface; it reaches an existing COM
    /// object by calling QueryInterface with this Guid, so the Guid must match the server's
    /// interface exactly. Methods map to native slots in declaration order, so reordering,
    /// inserting or removing members shifts every later slot and calls the wrong native method. The
    /// DispId values matter only to IDispatch late binding.
    /// </summary>
    [ComImport, TypeLibType(0x10C0), Guid("C3DCD5A6-F81E-478E-98F7-392078483938")]
    public interface IMediaSearch6 : IMediaSearch5
    {
        /// <summary>
        /// Without PreserveSig, a failing HRESULT from the server is thrown as an exception. The
        /// ResultCode returned here is a separate retval value, so a caller has to handle both.
        /// </summary>
        [DispId(1)]
        CalraNia.Sdk.ResultCode CancelMotionDetectionSearch([In] int SearchId);
        /// <summary>
        /// The capabilities come back as one SupportedSearchTypes value; the DispId 0x1a overload
        /// returns them instead as a SAFEARRAY of 32-bit integers.
        /// </summary>
        [DispId(2)]
        CalraNia.Sdk.ResultCode QuerySearchCapabilities([In] int channelNumber, out CalraNia.Sdk.SupportedSearchTypes cameraCapabilities);
        [DispId(3)]
        CalraNia.Sdk.ResultCode CancelMediaSearch([In] int SearchId);
        /// <summary>
        /// The answer is an int rather than a bool. DispId 0x23 repeats this check for
        /// SupportedSearchTypes2, and C# picks the overload by the static type of the query
        /// argument.
        /// </summary>
        [DispId(4)]
        CalraNia.Sdk.ResultCode IsSupported([In] int channelNumber, [In] CalraNia.Sdk.SupportedSearchTypes supportedSearchTypeQuery, out int IsSupported);
        /// <summary>
        /// The four PerformMotionDetectionSearch overloads differ only in their trailing arguments.
        /// COM has no overloading, so each one has its own slot and DispId, and the compiler binds
        /// a call by its argument list. gridRegion is marshalled as a SAFEARRAY of VARIANT_BOOL, so
        /// pass a bool array; the marshaller does not check its length against dimGridRegionX and
        /// dimGridRegionY.
        /// </summary>
        [DispId(5)]
        int PerformMotionDetectionSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc);
        [DispId(6)]
        int PerformMotionDetectionSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int motionSensitivity);
        [DispId(7)]
        int PerformMotionDetectionSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int durationTime, [In] int motionSensitivity);
        [DispId(8)]
        int PerformMotionDetectionSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int durationTime, [In] int motionSensitivity, [In] CalraNia.Sdk.MotionDirection MotionDirection);
        /// <summary>
        /// DateTime arguments marshal as the OLE Automation DATE type, which has no DateTimeKind.
        /// Values must therefore already be in UTC, as the parameter names state, before the call.
        /// </summary>
        [DispId(9)]
        int PerformAnalyticForegroundSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap);
        /// <summary>
        /// lingerDuration is a 4-byte float, unlike the int overlap, and the direction enum travels
        /// as its underlying integer. DispId 30 is the same call with an AnalyticColor added after
        /// direction.
        /// </summary>
        [DispId(10)]
        int PerformAnalyticDirectionSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] float lingerDuration, [In] CalraNia.Sdk.AnalyticDirection direction);
        [DispId(11)]
        int PerformAnalyticEnterSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap);
        [DispId(12)]
        int PerformAnalyticExitSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap);
        [DispId(13)]
        int PerformAnalyticLingerSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] float lingerDuration);
        [DispId(14)]
        int PerformAnalyticBackgroundSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] int change, [In] float duration);
        [DispId(15)]
        int PerformAnalyticFaceDetectionSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap);
        /// <summary>
        /// Instead of returning an int, this search reports its outcome in customerFound. Because
        /// this is a COM interface, that bool is marshalled as VARIANT_BOOL.
        /// </summary>
        [DispId(0x10)]
        CalraNia.Sdk.ResultCode PerformAnalyticCustomerSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, out bool customerFound);
        /// <summary>
        /// Here the grid arrives as a BSTR instead of a bool SAFEARRAY, accompanied by a
        /// RegionEncodeType. The dimensions are still passed as separate arguments.
        /// </summary>
        [DispId(0x11)]
        CalraNia.Sdk.ResultCode PerformAnalyticCustomerSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.BStr)] string gridRegion, [In] CalraNia.Sdk.RegionEncodeType encodeType, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, out bool customerFound);
        /// <summary>
        /// devices is a single BSTR paired with a separate noOfDevices count that the marshaller
        /// does not relate to it. bitmasks is allocated by the server, and the marshaller converts
        /// it to a managed string and frees the native BSTR.
        /// </summary>
        [DispId(0x12)]
        CalraNia.Sdk.ResultCode GetAvailableVideoBitmask([In, MarshalAs(UnmanagedType.BStr)] string devices, [In] int noOfDevices, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int noOfSlots, [MarshalAs(UnmanagedType.BStr)] out string bitmasks);
        /// <summary>
        /// estimatedSize arrives as a SAFEARRAY of VT_R4, so its elements are float and the
        /// returned Array must be read as floats.
        /// </summary>
        [DispId(0x13)]
        CalraNia.Sdk.ResultCode GetVideoSize([In, MarshalAs(UnmanagedType.BStr)] string devices, [In] int noOfDevices, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R4)] out Array estimatedSize);
        /// <summary>
        /// The DispIds jump from 0x13 to 0x17 (23) and then mix decimal and hex (24, 0x19, 30), so
        /// the next free DispId can't be inferred from a member's position.
        /// </summary>
        [DispId(0x17)]
        int PerformAnalyticDwellSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] float lingerDuration);
        /// <summary>
        /// The text stream searches take no grid region. searchRules is passed as one BSTR whose
        /// content the interop layer does not inspect.
        /// </summary>
        [DispId(24)]
        int PerformTextStreamRuleSearch([In] int cameraChannelNumbers, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In, MarshalAs(UnmanagedType.BStr)] string searchRules);
        [DispId(0x19)]
        int PerformTextStreamDateTimeSearch([In] int cameraChannelNumbers, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc);
        /// <summary>
        /// This overload reports capabilities as a SAFEARRAY of VT_I4, so the returned Array holds
        /// int elements rather than one SupportedSearchTypes value.
        /// </summary>
        [DispId(0x1a)]
        CalraNia.Sdk.ResultCode QuerySearchCapabilities([In] int channelNumber, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array cameraCapabilities);
        /// <summary>
        /// The three grid arrays share the one pair of dimensions passed after them. minZone and
        /// maxZone travel as the integer values of AnalyticQueueMeasurementZone.
        /// </summary>
        [DispId(0x1b)]
        int PerformAnalyticQueueMeasurementSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion1, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion2, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion3, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] CalraNia.Sdk.AnalyticQueueMeasurementZone minZone, [In] CalraNia.Sdk.AnalyticQueueMeasurementZone maxZone, [In] float duration);
        [DispId(0x1c)]
        int PerformAnalyticCrowdFormationSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] int numberOfForegroundObjects);
        /// <summary>
        /// This overload differs from DispId 9 only by the trailing AnalyticColor. The same pattern
        /// repeats for the direction, linger, dwell, enter and exit searches at DispIds 30 to 0x22.
        /// </summary>
        [DispId(0x1d)]
        int PerformAnalyticForegroundSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] CalraNia.Sdk.AnalyticColor color);
        [DispId(30)]
        int PerformAnalyticDirectionSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] float lingerDuration, [In] CalraNia.Sdk.AnalyticDirection direction, [In] CalraNia.Sdk.AnalyticColor color);
        [DispId(0x1f)]
        int PerformAnalyticLingerSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] float lingerDuration, [In] CalraNia.Sdk.AnalyticColor color);
        /// <summary>
        /// This is the DispId 0x17 dwell search with an AnalyticColor added after lingerDuration.
        /// </summary>
        [DispId(0x20)]
        int PerformAnalyticDwellSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] float lingerDuration, [In] CalraNia.Sdk.AnalyticColor color);
        [DispId(0x21)]
        int PerformAnalyticEnterSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] CalraNia.Sdk.AnalyticColor color);
        [DispId(0x22)]
        int PerformAnalyticExitSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] CalraNia.Sdk.AnalyticColor color);
        /// <summary>
        /// This is the same support check as DispId 4, but it takes a SupportedSearchTypes2 value;
        /// its out flag is again an int.
        /// </summary>
        [DispId(0x23)]
        CalraNia.Sdk.ResultCode IsSupported([In] int channelNumber, [In] CalraNia.Sdk.SupportedSearchTypes2 supportedSearchTypeQuery, out int IsSupported);
        /// <summary>
        /// entryList is a SAFEARRAY of BSTR, so it must hold strings. detectUnrecognized is
        /// marshalled as VARIANT_BOOL, and listType travels as its underlying integer.
        /// </summary>
        [DispId(0x24)]
        int PerformAnalyticFaceRecognitionSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] CalraNia.Sdk.AnalyticFaceSearchListType listType, [In] bool detectUnrecognized, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] Array entryList);
        /// <summary>
        /// This takes the same grid, time and overlap arguments as the simpler analytic searches
        /// and returns an int.
        /// </summary>
        [DispId(0x25)]
        int PerformFaceVerification1([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap);
        /// <summary>
        /// lprList is likewise a SAFEARRAY of BSTR. fuzzyMatch comes last, after the list, and is
        /// marshalled as VARIANT_BOOL.
        /// </summary>
        [DispId(0x26)]
        int PerformAnalyticLPRSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] CalraNia.Sdk.AnalyticLprSearchListType listType, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] Array lprList, [In] bool fuzzyMatch);
    }
}
