/*
 * Declares a COM interface that managed code uses to start, cancel and query media searches on a
 * COM component, by channel number and time range. No logic runs in managed code: each member is a
 * signature that the runtime routes to the COM object, either through its vtable or through
 * IDispatch by the DispId shown. Most Perform members share one shape: a channel number, a boolean
 * grid region with its X and Y sizes, and a start and stop time. Each then adds filters such as
 * overlap, duration, color or direction. Overloads with the same name reach separate DispIds, so
 * the C# argument list decides which native entry is called.
 */
namespace CalraNia.Sdk
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must match the interface id the COM server exposes, because casting a COM object to
    /// this type queries for it. FDual with FDispatchable makes the interface reachable both by
    /// vtable and by IDispatch, and FNonExtensible states that its dispatch members do not grow at
    /// run time. For a ComImport interface, the declaration order of these members sets their
    /// vtable slots. Inserting or reordering members here therefore sends later early-bound calls
    /// to the wrong native method.
    /// </summary>
    [Guid("74276D4E-8BA8-46F0-959A-F4C94243C892")]
    [TypeLibType((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual))]
    [ComImport()]
    public interface IMediaSearch5 : IMediaSearch4
    {
        /// <summary>
        /// PreserveSig is not set on any member, so a failing HRESULT from the server surfaces as a
        /// COMException. The ResultCode is the method's separate return value and has to be checked
        /// on top of that.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        ResultCode CancelMotionDetectionSearch([In()] int SearchId);

        /// <summary>
        /// Reports capabilities as one SupportedSearchTypes value. The DispId 26 overload returns
        /// them as an array instead, and the two differ only in the out parameter's type. The
        /// declared type of the caller's variable therefore picks which native entry runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        ResultCode QuerySearchCapabilities([In()] int channelNumber, out SupportedSearchTypes cameraCapabilities);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        ResultCode CancelMediaSearch([In()] int SearchId);

        /// <summary>
        /// Answers through an out int rather than a bool. The DispId 35 overload takes a
        /// SupportedSearchTypes2 query, so the enum type of the argument chooses between the two.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        ResultCode IsSupported([In()] int channelNumber, [In()] SupportedSearchTypes supportedSearchTypeQuery, out int IsSupported);

        /// <summary>
        /// gridRegion is marshaled as a SAFEARRAY of VARIANT_BOOL, so a bool array fits the
        /// declared subtype; an array of another element type fails in the marshaler with a type
        /// mismatch. Its sizes travel separately in dimGridRegionX and dimGridRegionY. The start
        /// and stop times cross as OLE DATE values, which carry no time zone, so converting them to
        /// UTC is the caller's job.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        int PerformMotionDetectionSearch([In()] int cameraChannelNumbers, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] System.Array gridRegion, [In()] int dimGridRegionX, [In()] int dimGridRegionY, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc);

        /// <summary>
        /// Adds motionSensitivity to the DispId 5 call. DispIds 7 and 8 then add a duration and a
        /// MotionDirection in turn.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        int PerformMotionDetectionSearch([In()] int cameraChannelNumbers, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] System.Array gridRegion, [In()] int dimGridRegionX, [In()] int dimGridRegionY, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, [In()] int motionSensitivity);

        /// <summary>
        /// durationTime comes before motionSensitivity, and both are int, so swapped arguments
        /// compile without error and reach the server in the wrong roles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        int PerformMotionDetectionSearch([In()] int cameraChannelNumbers, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] System.Array gridRegion, [In()] int dimGridRegionX, [In()] int dimGridRegionY, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, [In()] int durationTime, [In()] int motionSensitivity);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        int PerformMotionDetectionSearch([In()] int cameraChannelNumbers, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] System.Array gridRegion, [In()] int dimGridRegionX, [In()] int dimGridRegionY, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, [In()] int durationTime, [In()] int motionSensitivity, [In()] MotionDirection MotionDirection);

        /// <summary>
        /// The analytic searches take an overlap int after the time range. The overloads at DispIds
        /// 29 to 34 append an AnalyticColor to the foreground, direction, linger, dwell, enter and
        /// exit searches.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        int PerformAnalyticForegroundSearch([In()] int cameraChannelNumbers, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] System.Array gridRegion, [In()] int dimGridRegionX, [In()] int dimGridRegionY, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, [In()] int overlap);

        /// <summary>
        /// lingerDuration is a float, unlike the int overlap before it, and the AnalyticDirection
        /// enum comes last.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        int PerformAnalyticDirectionSearch([In()] int cameraChannelNumbers, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] System.Array gridRegion, [In()] int dimGridRegionX, [In()] int dimGridRegionY, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, [In()] int overlap, [In()] float lingerDuration, [In()] AnalyticDirection direction);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        int PerformAnalyticEnterSearch([In()] int cameraChannelNumbers, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] System.Array gridRegion, [In()] int dimGridRegionX, [In()] int dimGridRegionY, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, [In()] int overlap);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        int PerformAnalyticExitSearch([In()] int cameraChannelNumbers, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] System.Array gridRegion, [In()] int dimGridRegionX, [In()] int dimGridRegionY, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, [In()] int overlap);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        int PerformAnalyticLingerSearch([In()] int cameraChannelNumbers, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] System.Array gridRegion, [In()] int dimGridRegionX, [In()] int dimGridRegionY, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, [In()] int overlap, [In()] float lingerDuration);

        /// <summary>
        /// overlap and change are both int ahead of the float duration, so exchanging the first two
        /// still compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        int PerformAnalyticBackgroundSearch([In()] int cameraChannelNumbers, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] System.Array gridRegion, [In()] int dimGridRegionX, [In()] int dimGridRegionY, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, [In()] int overlap, [In()] int change, [In()] float duration);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        int PerformAnalyticFaceDetectionSearch([In()] int cameraChannelNumbers, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] System.Array gridRegion, [In()] int dimGridRegionX, [In()] int dimGridRegionY, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, [In()] int overlap);

        /// <summary>
        /// Unlike the other analytic searches, this one returns a ResultCode, takes no overlap and
        /// gives its answer through customerFound, which is marshaled as VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        ResultCode PerformAnalyticCustomerSearch([In()] int cameraChannelNumbers, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] System.Array gridRegion, [In()] int dimGridRegionX, [In()] int dimGridRegionY, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, out bool customerFound);

        /// <summary>
        /// Same search, but the region is given as a BSTR whose form is named by encodeType, and a
        /// null string crosses as a null BSTR. Here encodeType sits between the region and the grid
        /// sizes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        ResultCode PerformAnalyticCustomerSearch([In()] int cameraChannelNumbers, [In()]
        [MarshalAs(UnmanagedType.BStr)] string gridRegion, [In()] RegionEncodeType encodeType, [In()] int dimGridRegionX, [In()] int dimGridRegionY, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, out bool customerFound);

        /// <summary>
        /// devices is a single BSTR with noOfDevices passed beside it; nothing on the managed side
        /// derives the count from the string. noOfSlots follows the time range, and the answer
        /// comes back as one BSTR in bitmasks.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        ResultCode GetAvailableVideoBitmask([In()]
        [MarshalAs(UnmanagedType.BStr)] string devices, [In()] int noOfDevices, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, [In()] int noOfSlots, [Out()]
        [MarshalAs(UnmanagedType.BStr)] out string bitmasks);

        /// <summary>
        /// estimatedSize returns as a SAFEARRAY of VT_R4, so its elements are float and must be
        /// read as such from the returned System.Array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        ResultCode GetVideoSize([In()]
        [MarshalAs(UnmanagedType.BStr)] string devices, [In()] int noOfDevices, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, [Out()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R4)] out System.Array estimatedSize);

        /// <summary>
        /// DispId numbering jumps from 19 to 23 here. Late-bound callers address members by these
        /// numbers, so they have to stay exactly as declared.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        int PerformAnalyticDwellSearch([In()] int cameraChannelNumbers, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] System.Array gridRegion, [In()] int dimGridRegionX, [In()] int dimGridRegionY, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, [In()] int overlap, [In()] float lingerDuration);

        /// <summary>
        /// The text-stream searches take no grid region or overlap, and the rules arrive as one
        /// BSTR in searchRules.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        int PerformTextStreamRuleSearch([In()] int cameraChannelNumbers, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, [In()]
        [MarshalAs(UnmanagedType.BStr)] string searchRules);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        int PerformTextStreamDateTimeSearch([In()] int cameraChannelNumbers, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc);

        /// <summary>
        /// cameraCapabilities comes back as a SAFEARRAY of VT_I4, so each element is a 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        ResultCode QuerySearchCapabilities([In()] int channelNumber, [Out()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out System.Array cameraCapabilities);

        /// <summary>
        /// Takes three separate VARIANT_BOOL grids that share one pair of dimGridRegionX and
        /// dimGridRegionY values. These are followed by minimum and maximum
        /// AnalyticQueueMeasurementZone values and a float duration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        int PerformAnalyticQueueMeasurementSearch([In()] int cameraChannelNumbers, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] System.Array gridRegion1, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] System.Array gridRegion2, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] System.Array gridRegion3, [In()] int dimGridRegionX, [In()] int dimGridRegionY, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, [In()] int overlap, [In()] AnalyticQueueMeasurementZone minZone, [In()] AnalyticQueueMeasurementZone maxZone, [In()] float duration);

        /// <summary>
        /// numberOfForegroundObjects follows overlap, and both are int, so their order is not
        /// checked at compile time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        int PerformAnalyticCrowdFormationSearch([In()] int cameraChannelNumbers, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] System.Array gridRegion, [In()] int dimGridRegionX, [In()] int dimGridRegionY, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, [In()] int overlap, [In()] int numberOfForegroundObjects);

        /// <summary>
        /// Differs from the DispId 9 foreground search only by the trailing AnalyticColor, which is
        /// what selects this overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        int PerformAnalyticForegroundSearch([In()] int cameraChannelNumbers, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] System.Array gridRegion, [In()] int dimGridRegionX, [In()] int dimGridRegionY, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, [In()] int overlap, [In()] AnalyticColor color);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        int PerformAnalyticDirectionSearch([In()] int cameraChannelNumbers, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] System.Array gridRegion, [In()] int dimGridRegionX, [In()] int dimGridRegionY, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, [In()] int overlap, [In()] float lingerDuration, [In()] AnalyticDirection direction, [In()] AnalyticColor color);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        int PerformAnalyticLingerSearch([In()] int cameraChannelNumbers, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] System.Array gridRegion, [In()] int dimGridRegionX, [In()] int dimGridRegionY, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, [In()] int overlap, [In()] float lingerDuration, [In()] AnalyticColor color);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        int PerformAnalyticDwellSearch([In()] int cameraChannelNumbers, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] System.Array gridRegion, [In()] int dimGridRegionX, [In()] int dimGridRegionY, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, [In()] int overlap, [In()] float lingerDuration, [In()] AnalyticColor color);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(33)]
        int PerformAnalyticEnterSearch([In()] int cameraChannelNumbers, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] System.Array gridRegion, [In()] int dimGridRegionX, [In()] int dimGridRegionY, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, [In()] int overlap, [In()] AnalyticColor color);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(34)]
        int PerformAnalyticExitSearch([In()] int cameraChannelNumbers, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] System.Array gridRegion, [In()] int dimGridRegionX, [In()] int dimGridRegionY, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, [In()] int overlap, [In()] AnalyticColor color);

        /// <summary>
        /// Takes the SupportedSearchTypes2 enum instead of SupportedSearchTypes; otherwise it
        /// matches the DispId 4 member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        ResultCode IsSupported([In()] int channelNumber, [In()] SupportedSearchTypes2 supportedSearchTypeQuery, out int IsSupported);

        /// <summary>
        /// entryList is a SAFEARRAY of BSTR, so a string array fits it, while detectUnrecognized
        /// crosses as VARIANT_BOOL. listType chooses among AnalyticFaceSearchListType values for
        /// the list.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(36)]
        int PerformAnalyticFaceRecognitionSearch([In()] int cameraChannelNumbers, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] System.Array gridRegion, [In()] int dimGridRegionX, [In()] int dimGridRegionY, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, [In()] int overlap, [In()] AnalyticFaceSearchListType listType, [In()] bool detectUnrecognized, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] System.Array entryList);

        /// <summary>
        /// Has the same parameters as the face detection search at DispId 15 and also returns an
        /// int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(37)]
        int PerformFaceVerification1([In()] int cameraChannelNumbers, [In()]
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] System.Array gridRegion, [In()] int dimGridRegionX, [In()] int dimGridRegionY, [In()] DateTime StartDateTimeUtc, [In()] DateTime StopDateTimeUtc, [In()] int overlap);
    }
}
