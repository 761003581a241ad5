/*
 * Declares a COM-imported dual interface whose members start, cancel and query searches on a
 * numbered channel, and which also report capabilities and video availability or size for a time
 * range. There is no managed logic here: every call goes through the runtime callable wrapper to
 * the COM object, and the marshalling attributes decide how boolean grids, strings, dates, floats
 * and enums are converted. Most search members share one leading shape: a channel int, a VT_BOOL
 * grid with its X and Y dimensions, and a start and stop DateTime. Rule-specific options follow
 * that shape. Several names are overloaded, each overload adding trailing options under its own
 * DispId.
 */
namespace CalraNia.Sdk
{
    /// <summary>
    /// The Guid is the IID that a cast of the wrapper to this interface asks for through
    /// QueryInterface; if the object does not answer it, the cast throws InvalidCastException.
    /// FDual exposes the members both through vtable slots and through IDispatch by DispId.
    /// FNonExtensible says the dispatch set holds only the declared members. Because the vtable
    /// slots follow declaration order, inserting, removing or reordering members below shifts every
    /// later slot and makes calls land on the wrong native method.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable), System.Runtime.InteropServices.Guid("919BEE82-7583-4880-A988-AE29B237306B")]
    public interface IMediaSearch7 : CalraNia.Sdk.IMediaSearch6
    {
        /// <summary>
        /// The ResultCode is the COM retval, not the HRESULT. Without PreserveSig, a failing
        /// HRESULT from the object is thrown as a COMException instead of being returned, so a
        /// failure can reach the caller either as an exception or as a ResultCode value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode CancelMotionDetectionSearch([System.Runtime.InteropServices.In] int SearchId);
        /// <summary>
        /// The object writes the enum value, and .NET stores it in SupportedSearchTypes without
        /// checking that it names a defined member. The DispId 26 overload has the same name and
        /// differs only in its out type, so a call with `out var` cannot choose between the two and
        /// fails to compile.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode QuerySearchCapabilities([System.Runtime.InteropServices.In] int channelNumber, out CalraNia.Sdk.SupportedSearchTypes cameraCapabilities);
        /// <summary>
        /// Same parameter and return shape as CancelMotionDetectionSearch, but bound to its own
        /// DispId and vtable slot. Calling one in place of the other compiles without complaint,
        /// because the compiler sees identical signatures.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode CancelMediaSearch([System.Runtime.InteropServices.In] int SearchId);
        /// <summary>
        /// The answer comes back as a plain int, not as a VARIANT_BOOL, so its value is whatever
        /// the object writes. The out parameter may share the method's name because it lives in a
        /// separate scope. DispId 35 is the overload that takes SupportedSearchTypes2.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode IsSupported([System.Runtime.InteropServices.In] int channelNumber, [System.Runtime.InteropServices.In] CalraNia.Sdk.SupportedSearchTypes supportedSearchTypeQuery, out int IsSupported);
        /// <summary>
        /// gridRegion travels as a SAFEARRAY of VARIANT_BOOL, with true sent as -1 and false as 0.
        /// Its dimensions are sent separately as two ints, so a grid declared as 16 by 12 describes
        /// 192 cells. The DateTimes marshal as OLE DATE values, which carry no DateTimeKind, so a
        /// Local value is passed as its local wall-clock reading with no conversion to UTC.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformMotionDetectionSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.In] int dimGridRegionX, [System.Runtime.InteropServices.In] int dimGridRegionY, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc);
        /// <summary>
        /// The four PerformMotionDetectionSearch overloads (DispIds 5 to 8) take 6, 7, 8 and 9
        /// arguments, so C# picks among them by argument count. For example, a call with eight
        /// arguments binds to DispId 7. This overload appends motionSensitivity.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformMotionDetectionSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.In] int dimGridRegionX, [System.Runtime.InteropServices.In] int dimGridRegionY, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.In] int motionSensitivity);
        /// <summary>
        /// durationTime is inserted before motionSensitivity rather than after it, so the seventh
        /// argument changes meaning between overloads. With seven arguments it is the sensitivity;
        /// with eight it is durationTime, and the sensitivity moves to eighth.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformMotionDetectionSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.In] int dimGridRegionX, [System.Runtime.InteropServices.In] int dimGridRegionY, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.In] int durationTime, [System.Runtime.InteropServices.In] int motionSensitivity);
        /// <summary>
        /// Extends the DispId 7 signature with a MotionDirection enum, which is marshalled as its
        /// underlying integer value. Any integer cast to the enum is passed through unchecked.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformMotionDetectionSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.In] int dimGridRegionX, [System.Runtime.InteropServices.In] int dimGridRegionY, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.In] int durationTime, [System.Runtime.InteropServices.In] int motionSensitivity, [System.Runtime.InteropServices.In] CalraNia.Sdk.MotionDirection MotionDirection);
        /// <summary>
        /// overlap is a plain int whose range is not checked on the managed side. DispId 29 repeats
        /// this signature with a trailing AnalyticColor.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformAnalyticForegroundSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.In] int dimGridRegionX, [System.Runtime.InteropServices.In] int dimGridRegionY, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.In] int overlap);
        /// <summary>
        /// lingerDuration is a 32-bit float, and direction is passed as its integer enum value.
        /// DispId 30 is the overload that adds a trailing AnalyticColor after direction.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformAnalyticDirectionSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.In] int dimGridRegionX, [System.Runtime.InteropServices.In] int dimGridRegionY, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.In] int overlap, [System.Runtime.InteropServices.In] float lingerDuration, [System.Runtime.InteropServices.In] CalraNia.Sdk.AnalyticDirection direction);
        /// <summary>
        /// Has exactly the same parameter list as PerformAnalyticExitSearch and
        /// PerformAnalyticFaceDetectionSearch. Only the member name, and so the DispId and slot,
        /// tells them apart, so calling the wrong one compiles silently.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformAnalyticEnterSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.In] int dimGridRegionX, [System.Runtime.InteropServices.In] int dimGridRegionY, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.In] int overlap);
        /// <summary>
        /// Same signature as the Enter search at DispId 11. DispId 34 is its overload with a
        /// trailing AnalyticColor.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformAnalyticExitSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.In] int dimGridRegionX, [System.Runtime.InteropServices.In] int dimGridRegionY, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.In] int overlap);
        /// <summary>
        /// The parameter list is identical to the Dwell search at DispId 23, including overlap
        /// followed by a float lingerDuration. DispId 31 adds AnalyticColor.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformAnalyticLingerSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.In] int dimGridRegionX, [System.Runtime.InteropServices.In] int dimGridRegionY, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.In] int overlap, [System.Runtime.InteropServices.In] float lingerDuration);
        /// <summary>
        /// Takes three options after the time range: an int overlap, an int change and a float
        /// duration. The two ints sit next to each other, so the compiler will not catch them being
        /// swapped.
        /// </summary>
        [System.Runtime.InteropServices.DispId(14)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformAnalyticBackgroundSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.In] int dimGridRegionX, [System.Runtime.InteropServices.In] int dimGridRegionY, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.In] int overlap, [System.Runtime.InteropServices.In] int change, [System.Runtime.InteropServices.In] float duration);
        /// <summary>
        /// The parameter list matches the Enter, Exit and PerformFaceVerification1 searches. Only
        /// the name selects the native slot.
        /// </summary>
        [System.Runtime.InteropServices.DispId(15)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformAnalyticFaceDetectionSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.In] int dimGridRegionX, [System.Runtime.InteropServices.In] int dimGridRegionY, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.In] int overlap);
        /// <summary>
        /// Unlike most searches here, this one returns a ResultCode and reports its outcome through
        /// customerFound. That out bool is marshalled as a VARIANT_BOOL, so any nonzero value
        /// written by the object reads as true.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode PerformAnalyticCustomerSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.In] int dimGridRegionX, [System.Runtime.InteropServices.In] int dimGridRegionY, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, out bool customerFound);
        /// <summary>
        /// The grid arrives as a BSTR, with encodeType saying how it is encoded. encodeType sits
        /// between the grid and the dimensions, so the argument order differs from the array
        /// overload at DispId 16 even though both share a name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(17)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode PerformAnalyticCustomerSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string gridRegion, [System.Runtime.InteropServices.In] CalraNia.Sdk.RegionEncodeType encodeType, [System.Runtime.InteropServices.In] int dimGridRegionX, [System.Runtime.InteropServices.In] int dimGridRegionY, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, out bool customerFound);
        /// <summary>
        /// The device list goes in as one BSTR, with its count passed separately in noOfDevices,
        /// and noOfSlots is a further int. The result is a BSTR that the marshaller copies into a
        /// managed string and then frees.
        /// </summary>
        [System.Runtime.InteropServices.DispId(18)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetAvailableVideoBitmask([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string devices, [System.Runtime.InteropServices.In] int noOfDevices, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.In] int noOfSlots, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string bitmasks);
        /// <summary>
        /// The sizes come back in a callee-allocated SAFEARRAY of VT_R4, which the marshaller turns
        /// into float elements and frees. Because the parameter type is System.Array, the
        /// marshalled array keeps the SAFEARRAY's rank and bounds, so a caller should check Rank
        /// and GetLowerBound before indexing from zero.
        /// </summary>
        [System.Runtime.InteropServices.DispId(19)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode GetVideoSize([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string devices, [System.Runtime.InteropServices.In] int noOfDevices, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_R4)] out System.Array estimatedSize);
        /// <summary>
        /// Same signature as the Linger search at DispId 13. DispId 32 is its overload with a
        /// trailing AnalyticColor.
        /// </summary>
        [System.Runtime.InteropServices.DispId(23)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformAnalyticDwellSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.In] int dimGridRegionX, [System.Runtime.InteropServices.In] int dimGridRegionY, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.In] int overlap, [System.Runtime.InteropServices.In] float lingerDuration);
        /// <summary>
        /// Needs no grid or dimensions. The filter is a single BSTR, searchRules, whose contents
        /// are passed through to the object unexamined.
        /// </summary>
        [System.Runtime.InteropServices.DispId(24)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformTextStreamRuleSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string searchRules);
        /// <summary>
        /// The smallest search signature here: it takes only the channel and the DATE-marshalled
        /// start and stop times.
        /// </summary>
        [System.Runtime.InteropServices.DispId(25)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformTextStreamDateTimeSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc);
        /// <summary>
        /// The capabilities come back as a SAFEARRAY of VT_I4, which marshals to int elements. C#
        /// tells this overload from DispId 2 only by the declared type of the out variable.
        /// </summary>
        [System.Runtime.InteropServices.DispId(26)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode QuerySearchCapabilities([System.Runtime.InteropServices.In] int channelNumber, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)] out System.Array cameraCapabilities);
        /// <summary>
        /// Three separate VT_BOOL grids share one pair of dimensions. For example, with a 20 by 15
        /// grid each of the three arrays describes 300 cells. minZone and maxZone are enum values
        /// of the same type, so the compiler will not catch them being swapped.
        /// </summary>
        [System.Runtime.InteropServices.DispId(27)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformAnalyticQueueMeasurementSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion2, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion3, [System.Runtime.InteropServices.In] int dimGridRegionX, [System.Runtime.InteropServices.In] int dimGridRegionY, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.In] int overlap, [System.Runtime.InteropServices.In] CalraNia.Sdk.AnalyticQueueMeasurementZone minZone, [System.Runtime.InteropServices.In] CalraNia.Sdk.AnalyticQueueMeasurementZone maxZone, [System.Runtime.InteropServices.In] float duration);
        /// <summary>
        /// Adds numberOfForegroundObjects after overlap. Both are plain ints next to each other, so
        /// swapping them compiles.
        /// </summary>
        [System.Runtime.InteropServices.DispId(28)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformAnalyticCrowdFormationSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.In] int dimGridRegionX, [System.Runtime.InteropServices.In] int dimGridRegionY, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.In] int overlap, [System.Runtime.InteropServices.In] int numberOfForegroundObjects);
        /// <summary>
        /// Identical to DispId 9 except for a trailing AnalyticColor. C# selects this overload when
        /// eight arguments are supplied.
        /// </summary>
        [System.Runtime.InteropServices.DispId(29)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformAnalyticForegroundSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.In] int dimGridRegionX, [System.Runtime.InteropServices.In] int dimGridRegionY, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.In] int overlap, [System.Runtime.InteropServices.In] CalraNia.Sdk.AnalyticColor color);
        /// <summary>
        /// Extends the DispId 10 signature with a trailing AnalyticColor after direction, giving
        /// ten parameters in all.
        /// </summary>
        [System.Runtime.InteropServices.DispId(30)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformAnalyticDirectionSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.In] int dimGridRegionX, [System.Runtime.InteropServices.In] int dimGridRegionY, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.In] int overlap, [System.Runtime.InteropServices.In] float lingerDuration, [System.Runtime.InteropServices.In] CalraNia.Sdk.AnalyticDirection direction, [System.Runtime.InteropServices.In] CalraNia.Sdk.AnalyticColor color);
        /// <summary>
        /// Adds AnalyticColor after lingerDuration to the DispId 13 signature.
        /// </summary>
        [System.Runtime.InteropServices.DispId(31)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformAnalyticLingerSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.In] int dimGridRegionX, [System.Runtime.InteropServices.In] int dimGridRegionY, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.In] int overlap, [System.Runtime.InteropServices.In] float lingerDuration, [System.Runtime.InteropServices.In] CalraNia.Sdk.AnalyticColor color);
        /// <summary>
        /// Mirrors the Linger overload at DispId 31 parameter for parameter, with only the name and
        /// slot differing.
        /// </summary>
        [System.Runtime.InteropServices.DispId(32)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformAnalyticDwellSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.In] int dimGridRegionX, [System.Runtime.InteropServices.In] int dimGridRegionY, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.In] int overlap, [System.Runtime.InteropServices.In] float lingerDuration, [System.Runtime.InteropServices.In] CalraNia.Sdk.AnalyticColor color);
        /// <summary>
        /// Adds AnalyticColor to the DispId 11 signature. Its shape is the same as the Exit
        /// overload at DispId 34.
        /// </summary>
        [System.Runtime.InteropServices.DispId(33)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformAnalyticEnterSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.In] int dimGridRegionX, [System.Runtime.InteropServices.In] int dimGridRegionY, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.In] int overlap, [System.Runtime.InteropServices.In] CalraNia.Sdk.AnalyticColor color);
        /// <summary>
        /// Adds AnalyticColor to the DispId 12 signature. It stays indistinguishable in shape from
        /// the Enter overload at DispId 33.
        /// </summary>
        [System.Runtime.InteropServices.DispId(34)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformAnalyticExitSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.In] int dimGridRegionX, [System.Runtime.InteropServices.In] int dimGridRegionY, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.In] int overlap, [System.Runtime.InteropServices.In] CalraNia.Sdk.AnalyticColor color);
        /// <summary>
        /// Differs from DispId 4 only in the enum type of the query. A literal 0 converts
        /// implicitly to both enums, so passing 0 directly makes the call ambiguous and it does not
        /// compile.
        /// </summary>
        [System.Runtime.InteropServices.DispId(35)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CalraNia.Sdk.ResultCode IsSupported([System.Runtime.InteropServices.In] int channelNumber, [System.Runtime.InteropServices.In] CalraNia.Sdk.SupportedSearchTypes2 supportedSearchTypeQuery, out int IsSupported);
        /// <summary>
        /// entryList is a SAFEARRAY of BSTR built from the array's string elements, and its meaning
        /// depends on listType. detectUnrecognized is marshalled as a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispId(36)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformAnalyticFaceRecognitionSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.In] int dimGridRegionX, [System.Runtime.InteropServices.In] int dimGridRegionY, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.In] int overlap, [System.Runtime.InteropServices.In] CalraNia.Sdk.AnalyticFaceSearchListType listType, [System.Runtime.InteropServices.In] bool detectUnrecognized, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)] System.Array entryList);
        /// <summary>
        /// Has the same seven parameters as the Face Detection search at DispId 15. It is reached
        /// only through its own name and DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(37)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformFaceVerification1([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.In] int dimGridRegionX, [System.Runtime.InteropServices.In] int dimGridRegionY, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.In] int overlap);
        /// <summary>
        /// lprList is sent as a SAFEARRAY of BSTR and is read according to listType. fuzzyMatch
        /// travels as a VARIANT_BOOL after the list.
        /// </summary>
        [System.Runtime.InteropServices.DispId(38)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformAnalyticLPRSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.In] int dimGridRegionX, [System.Runtime.InteropServices.In] int dimGridRegionY, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.In] int overlap, [System.Runtime.InteropServices.In] CalraNia.Sdk.AnalyticLprSearchListType listType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)] System.Array lprList, [System.Runtime.InteropServices.In] bool fuzzyMatch);
        /// <summary>
        /// Takes two VT_BOOL grids that share one width and height pair, named gridRegionWidth and
        /// gridRegionHeight here instead of dimGridRegionX and Y. minSize and maxSize are passed as
        /// BSTRs, and duration as a 32-bit float.
        /// </summary>
        [System.Runtime.InteropServices.DispId(39)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PerformAnalyticPerimeterProtectionSearch([System.Runtime.InteropServices.In] int cameraChannelNumbers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegionProtected, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegionPerimeter, [System.Runtime.InteropServices.In] int gridRegionWidth, [System.Runtime.InteropServices.In] int gridRegionHeight, [System.Runtime.InteropServices.In] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.In] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string minSize, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string maxSize, [System.Runtime.InteropServices.In] float duration);
    }
}
