/*
 * Declares a COM dual interface, extending IMediaSearch3, for media search calls. It starts
 * motion, analytic, queue, crowd and text-stream searches over a start and stop time, cancels
 * searches by an int id, and queries search capabilities per channel. It also fetches availability
 * bitmasks and size estimates for a device list. Every member is a runtime-bound stub with no
 * managed body, and the runtime marshals each call to the COM object. Most search calls share the
 * same leading arguments: an int channel, a SAFEARRAY of VARIANT_BOOL cells with the grid's two
 * dimensions passed as separate ints, and the two times; many names are overloaded, each overload
 * adding trailing filters and carrying its own DispId.
 */
namespace CalraNia.Sdk
{
    /// <summary>
    /// ComImport with this Guid makes the runtime treat the interface as the COM interface whose
    /// IID is that GUID, so casting a COM object to IMediaSearch4 runs QueryInterface for it, and
    /// changing the GUID makes that cast fail. The flags mark it dual (vtable plus IDispatch),
    /// nonextensible and dispatchable. Calls bind through vtable slots taken in declaration order,
    /// so reordering, inserting or removing members shifts slots and sends calls to the wrong
    /// native method while the C# still compiles.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C8632AAA-CAA9-4999-BCC0-467F9EFC22EF")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
    public interface IMediaSearch4 : IMediaSearch3
    {
        
        /// <summary>
        /// No PreserveSig attribute is applied, so the native HRESULT is hidden. A failing HRESULT
        /// is thrown as COMException, and the ResultCode seen here is the method's [out, retval]
        /// value. Callers therefore need both a catch for COMException and a check of the returned
        /// ResultCode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        ResultCode CancelMotionDetectionSearch([System.Runtime.InteropServices.InAttribute()] int SearchId);

        /// <summary>
        /// This overload reports capabilities as a single SupportedSearchTypes value, passed as the
        /// enum's underlying integer. The DispId 26 overload returns a SAFEARRAY of 32-bit ints
        /// instead. C# tells the two apart only by the out parameter's type, so the caller's out
        /// variable must be declared as SupportedSearchTypes or System.Array to pick one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        ResultCode QuerySearchCapabilities([System.Runtime.InteropServices.InAttribute()] int channelNumber, out SupportedSearchTypes cameraCapabilities);

        /// <summary>
        /// Shares its exact signature with CancelMotionDetectionSearch; the two differ only by
        /// DispId and vtable slot, so calling one name in place of the other still compiles and
        /// type-checks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        ResultCode CancelMediaSearch([System.Runtime.InteropServices.InAttribute()] int SearchId);
        
        /// <summary>
        /// The answer comes back as an out int rather than a bool, so callers test it as an
        /// integer. The out parameter has the same name as the method, which C# permits. The DispId
        /// 35 overload takes SupportedSearchTypes2 instead, and the enum type of the second
        /// argument decides which overload the compiler binds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        ResultCode IsSupported([System.Runtime.InteropServices.InAttribute()] int channelNumber, [System.Runtime.InteropServices.InAttribute()] SupportedSearchTypes supportedSearchTypeQuery, out int IsSupported);
        
        /// <summary>
        /// gridRegion is marshalled as a SAFEARRAY of VARIANT_BOOL, so each managed bool cell
        /// becomes a 16-bit VARIANT_BOOL. The array's shape is not what supplies dimGridRegionX and
        /// dimGridRegionY; they travel as separate ints and must be kept consistent with the array
        /// by the caller. Both times cross as OLE Automation DATE values, which carry no
        /// DateTimeKind, so a Local DateTime is sent as its clock reading and not converted to UTC.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        int PerformMotionDetectionSearch([System.Runtime.InteropServices.InAttribute()] int cameraChannelNumbers, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionX, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionY, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc);

        /// <summary>
        /// Appends motionSensitivity as the seventh argument, right after StopDateTimeUtc. Overload
        /// resolution picks DispId 5 or 6 by argument count alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        int PerformMotionDetectionSearch([System.Runtime.InteropServices.InAttribute()] int cameraChannelNumbers, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionX, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionY, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] int motionSensitivity);
        
        /// <summary>
        /// Inserts durationTime before motionSensitivity, so sensitivity moves from the seventh
        /// position (DispId 6) to the eighth. For example, extending a DispId 6 call ending (…,
        /// stop, 5) to (…, stop, 5, 10) compiles but passes 5 as durationTime and 10 as
        /// motionSensitivity, because both are int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        int PerformMotionDetectionSearch([System.Runtime.InteropServices.InAttribute()] int cameraChannelNumbers, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionX, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionY, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] int durationTime, [System.Runtime.InteropServices.InAttribute()] int motionSensitivity);
        
        /// <summary>
        /// Keeps the DispId 7 order and appends a MotionDirection. The parameter shares its name
        /// with its enum type, which C# accepts, and the value crosses as the enum's underlying
        /// integer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        int PerformMotionDetectionSearch([System.Runtime.InteropServices.InAttribute()] int cameraChannelNumbers, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionX, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionY, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] int durationTime, [System.Runtime.InteropServices.InAttribute()] int motionSensitivity, [System.Runtime.InteropServices.InAttribute()] MotionDirection MotionDirection);
        
        /// <summary>
        /// overlap is the only argument beyond the shared channel, grid and time arguments. The
        /// DispId 29 overload appends an AnalyticColor after it, and C# chooses between the two by
        /// argument count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        int PerformAnalyticForegroundSearch([System.Runtime.InteropServices.InAttribute()] int cameraChannelNumbers, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionX, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionY, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] int overlap);

        /// <summary>
        /// lingerDuration is a 32-bit float (VT_R4), so a double argument needs an explicit cast
        /// and keeps only about seven significant digits. direction is an AnalyticDirection enum
        /// passed as an integer. The DispId 30 overload adds AnalyticColor after direction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        int PerformAnalyticDirectionSearch([System.Runtime.InteropServices.InAttribute()] int cameraChannelNumbers, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionX, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionY, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] int overlap, [System.Runtime.InteropServices.InAttribute()] float lingerDuration, [System.Runtime.InteropServices.InAttribute()] AnalyticDirection direction);

        /// <summary>
        /// Its argument list is identical in type and order to the DispId 9 foreground, DispId 12
        /// exit and DispId 15 face-detection calls. Only the method name and DispId differ, so
        /// picking the wrong name still compiles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        int PerformAnalyticEnterSearch([System.Runtime.InteropServices.InAttribute()] int cameraChannelNumbers, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionX, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionY, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] int overlap);

        /// <summary>
        /// Same seven arguments as the enter search; the DispId 34 overload extends it with a
        /// trailing AnalyticColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        int PerformAnalyticExitSearch([System.Runtime.InteropServices.InAttribute()] int cameraChannelNumbers, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionX, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionY, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] int overlap);

        /// <summary>
        /// Its signature matches the DispId 23 PerformAnalyticDwellSearch exactly, both ending in
        /// an int overlap and a float lingerDuration. The DispId 31 overload appends AnalyticColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        int PerformAnalyticLingerSearch([System.Runtime.InteropServices.InAttribute()] int cameraChannelNumbers, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionX, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionY, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] int overlap, [System.Runtime.InteropServices.InAttribute()] float lingerDuration);

        /// <summary>
        /// The two trailing values differ in type: change is an int and duration a float. Passing a
        /// float for change fails to compile, while an int given for duration is silently widened
        /// to float, so swapping the two can go unnoticed when both are ints.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        int PerformAnalyticBackgroundSearch([System.Runtime.InteropServices.InAttribute()] int cameraChannelNumbers, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionX, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionY, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] int overlap, [System.Runtime.InteropServices.InAttribute()] int change, [System.Runtime.InteropServices.InAttribute()] float duration);

        /// <summary>
        /// Takes the same seven arguments as the enter and exit searches and returns an int like
        /// the other Perform methods that return int. Only this one signature is declared for the
        /// name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        int PerformAnalyticFaceDetectionSearch([System.Runtime.InteropServices.InAttribute()] int cameraChannelNumbers, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionX, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionY, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] int overlap);
        
        /// <summary>
        /// Unlike the other Perform calls, this one returns a ResultCode and delivers its answer
        /// through out bool customerFound. In a COM interface method a bool is marshalled by
        /// default as a 16-bit VARIANT_BOOL, not a 4-byte BOOL. No int is returned, so this call
        /// yields nothing of the type the Cancel methods accept.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        ResultCode PerformAnalyticCustomerSearch([System.Runtime.InteropServices.InAttribute()] int cameraChannelNumbers, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionX, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionY, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc, out bool customerFound);
        
        /// <summary>
        /// Takes the region as a BSTR string plus a RegionEncodeType instead of a VARIANT_BOOL
        /// array, with encodeType placed before the grid dimensions. The marshaller builds a BSTR
        /// from the managed string for the call and frees it afterwards. C# picks this overload
        /// over DispId 16 because of the string type and the extra argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        ResultCode PerformAnalyticCustomerSearch([System.Runtime.InteropServices.InAttribute()] int cameraChannelNumbers, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string gridRegion, [System.Runtime.InteropServices.InAttribute()] RegionEncodeType encodeType, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionX, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionY, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc, out bool customerFound);
        
        /// <summary>
        /// The device list crosses as a single BSTR, and its count goes separately in noOfDevices,
        /// so the count is not derived from the string. noOfSlots is passed after the time window.
        /// The result arrives in bitmasks as a BSTR, which the marshaller copies into a managed
        /// string and then frees.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        ResultCode GetAvailableVideoBitmask([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string devices, [System.Runtime.InteropServices.InAttribute()] int noOfDevices, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] int noOfSlots, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string bitmasks);
        
        /// <summary>
        /// Takes the same device string, count and time window as GetAvailableVideoBitmask, but no
        /// slot count. estimatedSize comes back as a SAFEARRAY of VT_R4, so the managed
        /// System.Array holds float elements and is read as floats, for example through GetValue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        ResultCode GetVideoSize([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string devices, [System.Runtime.InteropServices.InAttribute()] int noOfDevices, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_R4)] out System.Array estimatedSize);

        /// <summary>
        /// Its argument list matches the DispId 13 linger search exactly, so a call compiles under
        /// either name. The DispId 32 overload adds a trailing AnalyticColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        int PerformAnalyticDwellSearch([System.Runtime.InteropServices.InAttribute()] int cameraChannelNumbers, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionX, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionY, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] int overlap, [System.Runtime.InteropServices.InAttribute()] float lingerDuration);
        
        /// <summary>
        /// Takes no grid. After the channel and the two times, the searchRules string is the only
        /// filter, marshalled as a BSTR built for the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        int PerformTextStreamRuleSearch([System.Runtime.InteropServices.InAttribute()] int cameraChannelNumbers, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string searchRules);
        
        /// <summary>
        /// The narrowest search signature, taking only a channel and the two DATE-marshalled times
        /// with no grid or rule string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        int PerformTextStreamDateTimeSearch([System.Runtime.InteropServices.InAttribute()] int cameraChannelNumbers, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc);
        
        /// <summary>
        /// cameraCapabilities returns as a SAFEARRAY of VT_I4, so the managed System.Array holds
        /// int elements. Its rank and bounds come from the native side, so check Rank and
        /// GetLowerBound before casting it to int[], or read values with GetValue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        ResultCode QuerySearchCapabilities([System.Runtime.InteropServices.InAttribute()] int channelNumber, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)] out System.Array cameraCapabilities);
        
        /// <summary>
        /// Three VARIANT_BOOL grids come first, followed by one dimGridRegionX/dimGridRegionY pair
        /// that serves for all three. After the times come an int overlap, the minZone and maxZone
        /// values of type AnalyticQueueMeasurementZone, and a float duration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        int PerformAnalyticQueueMeasurementSearch([System.Runtime.InteropServices.InAttribute()] int cameraChannelNumbers, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion2, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion3, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionX, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionY, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] int overlap, [System.Runtime.InteropServices.InAttribute()] AnalyticQueueMeasurementZone minZone, [System.Runtime.InteropServices.InAttribute()] AnalyticQueueMeasurementZone maxZone, [System.Runtime.InteropServices.InAttribute()] float duration);
        
        /// <summary>
        /// numberOfForegroundObjects is the only argument after overlap. It is an int, so a count
        /// passed as a long or a float needs an explicit cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        int PerformAnalyticCrowdFormationSearch([System.Runtime.InteropServices.InAttribute()] int cameraChannelNumbers, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionX, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionY, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] int overlap, [System.Runtime.InteropServices.InAttribute()] int numberOfForegroundObjects);
        
        /// <summary>
        /// Extends the DispId 9 foreground search with an AnalyticColor after overlap. The first
        /// seven positions are unchanged, so adding color to an existing call is a pure append.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        int PerformAnalyticForegroundSearch([System.Runtime.InteropServices.InAttribute()] int cameraChannelNumbers, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionX, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionY, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] int overlap, [System.Runtime.InteropServices.InAttribute()] AnalyticColor color);

        /// <summary>
        /// AnalyticColor is appended after direction, so the nine arguments of the DispId 10 form
        /// keep their positions and the two overloads differ only by this trailing value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        int PerformAnalyticDirectionSearch([System.Runtime.InteropServices.InAttribute()] int cameraChannelNumbers, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionX, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionY, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] int overlap, [System.Runtime.InteropServices.InAttribute()] float lingerDuration, [System.Runtime.InteropServices.InAttribute()] AnalyticDirection direction, [System.Runtime.InteropServices.InAttribute()] AnalyticColor color);

        /// <summary>
        /// Extends the DispId 13 linger search with a trailing AnalyticColor. It has the same types
        /// as the DispId 32 dwell overload, so the method name alone decides which native call
        /// runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        int PerformAnalyticLingerSearch([System.Runtime.InteropServices.InAttribute()] int cameraChannelNumbers, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionX, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionY, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] int overlap, [System.Runtime.InteropServices.InAttribute()] float lingerDuration, [System.Runtime.InteropServices.InAttribute()] AnalyticColor color);

        /// <summary>
        /// Adds AnalyticColor after lingerDuration on top of the DispId 23 form. This gives a
        /// nine-argument list identical to the colored linger overload.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        int PerformAnalyticDwellSearch([System.Runtime.InteropServices.InAttribute()] int cameraChannelNumbers, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionX, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionY, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] int overlap, [System.Runtime.InteropServices.InAttribute()] float lingerDuration, [System.Runtime.InteropServices.InAttribute()] AnalyticColor color);

        /// <summary>
        /// Extends the DispId 11 enter search with a trailing AnalyticColor, which crosses as the
        /// enum's underlying integer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        int PerformAnalyticEnterSearch([System.Runtime.InteropServices.InAttribute()] int cameraChannelNumbers, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionX, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionY, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] int overlap, [System.Runtime.InteropServices.InAttribute()] AnalyticColor color);
        
        /// <summary>
        /// Extends the DispId 12 exit search with a trailing AnalyticColor. Its signature is
        /// identical to the colored enter and foreground overloads, differing only in name and
        /// DispId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        int PerformAnalyticExitSearch([System.Runtime.InteropServices.InAttribute()] int cameraChannelNumbers, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BOOL)] System.Array gridRegion, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionX, [System.Runtime.InteropServices.InAttribute()] int dimGridRegionY, [System.Runtime.InteropServices.InAttribute()] System.DateTime StartDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] System.DateTime StopDateTimeUtc, [System.Runtime.InteropServices.InAttribute()] int overlap, [System.Runtime.InteropServices.InAttribute()] AnalyticColor color);

        /// <summary>
        /// Takes a SupportedSearchTypes2 query instead of SupportedSearchTypes. A literal 0
        /// converts implicitly to any enum type, so IsSupported(ch, 0, out x) matches both
        /// overloads and fails to compile as ambiguous. Any other integer needs an explicit cast to
        /// one of the two enums.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        ResultCode IsSupported([System.Runtime.InteropServices.InAttribute()] int channelNumber, [System.Runtime.InteropServices.InAttribute()] SupportedSearchTypes2 supportedSearchTypeQuery, out int IsSupported);
    }
}
