/*
 * Declares COM interop contracts through which managed code drives an external media component.
 * The first is a playlist item with BSTR and unsigned properties. The second is a search interface
 * whose methods start region-based motion and analytic searches over a time window, cancel
 * searches and query what a channel supports. These are ComImport declarations with no managed
 * bodies, so the runtime routes calls to a COM object, and member order, DispIds and marshaling
 * attributes together form the binary contract. IMediaSearch2 extends IMediaSearch by redeclaring
 * the base members in their original order and then appending face-detection, customer,
 * video-availability and video-size calls.
 */
namespace CalraNia.Sdk
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// FDual lets the object be called either through vtable slots or through IDispatch by DispId.
  /// The Guid must match the interface identifier the COM object answers to, or casting the COM
  /// object to this interface throws InvalidCastException.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  [Guid("3211D8CE-E398-4545-93AC-596FB9DC3F49")]
  [ComImport]
  public interface IMediaPlaybackPlaylistItem
  {
    /// <summary>
    /// Each of the five properties takes a getter slot and a setter slot in declaration order, so
    /// moving or inserting a property shifts the vtable and misroutes later calls.
    /// </summary>
    [DispId(1)]
    string uID
    {
      // InternalCall marks an accessor with no managed body; the runtime forwards it to the COM
      // object and copies the returned BSTR into a managed string.
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      [DispId(1)]
      get;
      // The managed string is converted to a BSTR for the call, and a null string goes across as a
      // null BSTR.
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    [DispId(2)]
    string ClipPath
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      [DispId(2)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(2)]
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    /// <summary>
    /// uint maps to an unsigned 32-bit COM value, so an id above int.MaxValue stays positive here
    /// but wraps if cast to int without checking.
    /// </summary>
    [DispId(3)]
    uint fileStreamId
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(3)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(3)]
      [param: In]
      set;
    }

    /// <summary>
    /// Offset and duration are unsigned, so negative values cannot be expressed; an unchecked cast
    /// from a negative int yields a very large value instead.
    /// </summary>
    [DispId(4)]
    uint StartOffsetSecs
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(4)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(4)]
      [param: In]
      set;
    }

    [DispId(5)]
    uint DurationSecs
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(5)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(5)]
      [param: In]
      set;
    }
  }

  /// <summary>
  /// FNonExtensible declares that the dispatch interface has no members beyond those described, so
  /// late-bound calls to other names fail at run time.
  /// </summary>
  [Guid("089F1352-9EF5-4F84-A719-3D0B9F254F7C")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
  [ComImport]
  public interface IMediaSearch
  {
    /// <summary>
    /// No method here carries PreserveSig, so a failing HRESULT from the COM object is raised as an
    /// exception, and the declared return value is the method's retval output, seen only when the
    /// call succeeds.
    /// </summary>
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    ResultCode CancelMotionDetectionSearch([In] int SearchId);

    /// <summary>
    /// cameraCapabilities is filled by the COM object and copied back to the caller after the call
    /// returns.
    /// </summary>
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    ResultCode QuerySearchCapabilities([In] int channelNumber, out SupportedSearchTypes cameraCapabilities);

    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    ResultCode CancelMediaSearch([In] int SearchId);

    /// <summary>
    /// The answer arrives as an int out value rather than a bool, so no VARIANT_BOOL conversion is
    /// applied to it.
    /// </summary>
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    ResultCode IsSupported([In] int channelNumber, [In] SupportedSearchTypes supportedSearchTypeQuery, out int IsSupported);

    /// <summary>
    /// The four PerformMotionDetectionSearch overloads each carry their own DispId, 5 to 8, because
    /// IDispatch resolves members by DispId and cannot tell overloads apart by signature.
    /// gridRegion goes across as a SAFEARRAY of VT_BOOL alongside its X and Y dimensions. DateTime
    /// values marshal as OLE Automation DATE values with no time-zone conversion, so the caller has
    /// to supply values already in UTC.
    /// </summary>
    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int PerformMotionDetectionSearch([In] int cameraChannelNumbers, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc);

    /// <summary>
    /// Adds only motionSensitivity to the DispId 5 form.
    /// </summary>
    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int PerformMotionDetectionSearch([In] int cameraChannelNumbers, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int motionSensitivity);

    /// <summary>
    /// durationTime is inserted before motionSensitivity, so a caller moving from the DispId 6
    /// overload must reorder its positional arguments, not just append one.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(7)]
    int PerformMotionDetectionSearch([In] int cameraChannelNumbers, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int durationTime, [In] int motionSensitivity);

    /// <summary>
    /// Adds a MotionDirection after the DispId 7 arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(8)]
    int PerformMotionDetectionSearch([In] int cameraChannelNumbers, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int durationTime, [In] int motionSensitivity, [In] MotionDirection MotionDirection);

    /// <summary>
    /// The analytic searches share the channel, grid and time-window prefix of the motion search
    /// and differ only in their trailing arguments.
    /// </summary>
    [DispId(9)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int PerformAnalyticForegroundSearch([In] int cameraChannelNumbers, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap);

    /// <summary>
    /// lingerDuration is a single-precision float, unlike the integer durationTime of the motion
    /// search.
    /// </summary>
    [DispId(10)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int PerformAnalyticDirectionSearch([In] int cameraChannelNumbers, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] float lingerDuration, [In] AnalyticDirection direction);

    [DispId(11)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int PerformAnalyticEnterSearch([In] int cameraChannelNumbers, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap);

    [DispId(12)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int PerformAnalyticExitSearch([In] int cameraChannelNumbers, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap);

    [DispId(13)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int PerformAnalyticLingerSearch([In] int cameraChannelNumbers, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] float lingerDuration);

    /// <summary>
    /// change is an int while duration is a float, so argument order matters; swapping them
    /// compiles only if implicit conversion applies, and then passes the wrong values.
    /// </summary>
    [DispId(14)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int PerformAnalyticBackgroundSearch([In] int cameraChannelNumbers, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] int change, [In] float duration);
  }

  /// <summary>
  /// A ComImport interface does not inherit vtable slots from its base, so all fourteen base
  /// members are redeclared with new in the same order ahead of the additions. Dropping or
  /// reordering any of them shifts the slots that follow and sends calls to the wrong native
  /// method.
  /// </summary>
  [Guid("DD518C75-50E1-4117-A7FA-BB9338726E14")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
  [ComImport]
  public interface IMediaSearch2 : CalraNia.Sdk.IMediaSearch
  {
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    new ResultCode CancelMotionDetectionSearch([In] int SearchId);

    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    new ResultCode QuerySearchCapabilities([In] int channelNumber, out SupportedSearchTypes cameraCapabilities);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    new ResultCode CancelMediaSearch([In] int SearchId);

    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    new ResultCode IsSupported([In] int channelNumber, [In] SupportedSearchTypes supportedSearchTypeQuery, out int IsSupported);

    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    new int PerformMotionDetectionSearch([In] int cameraChannelNumbers, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc);

    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    new int PerformMotionDetectionSearch([In] int cameraChannelNumbers, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int motionSensitivity);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(7)]
    new int PerformMotionDetectionSearch([In] int cameraChannelNumbers, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int durationTime, [In] int motionSensitivity);

    [DispId(8)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    new int PerformMotionDetectionSearch([In] int cameraChannelNumbers, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int durationTime, [In] int motionSensitivity, [In] MotionDirection MotionDirection);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(9)]
    new int PerformAnalyticForegroundSearch([In] int cameraChannelNumbers, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(10)]
    new int PerformAnalyticDirectionSearch([In] int cameraChannelNumbers, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] float lingerDuration, [In] AnalyticDirection direction);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(11)]
    new int PerformAnalyticEnterSearch([In] int cameraChannelNumbers, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap);

    [DispId(12)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    new int PerformAnalyticExitSearch([In] int cameraChannelNumbers, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(13)]
    new int PerformAnalyticLingerSearch([In] int cameraChannelNumbers, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] float lingerDuration);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(14)]
    new int PerformAnalyticBackgroundSearch([In] int cameraChannelNumbers, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] int change, [In] float duration);

    /// <summary>
    /// This is the first member absent from IMediaSearch, so its vtable slot follows the fourteen
    /// redeclared ones.
    /// </summary>
    [DispId(15)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int PerformAnalyticFaceDetectionSearch([In] int cameraChannelNumbers, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap);

    /// <summary>
    /// Unlike the other Perform methods, which return int, the customer searches return a
    /// ResultCode and report their outcome through an out bool. In a COM interface method, that
    /// bool marshals by default as VARIANT_BOOL.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(16)]
    ResultCode PerformAnalyticCustomerSearch([In] int cameraChannelNumbers, [In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, out bool customerFound);

    /// <summary>
    /// This overload passes the grid as a BSTR, with a RegionEncodeType placed before the
    /// dimensions, instead of a VT_BOOL SAFEARRAY. DispId 17 keeps it distinct from the array form
    /// under IDispatch.
    /// </summary>
    [DispId(17)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    ResultCode PerformAnalyticCustomerSearch([In] int cameraChannelNumbers, [In] [MarshalAs(UnmanagedType.BStr)] string gridRegion, [In] RegionEncodeType encodeType, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, out bool customerFound);

    /// <summary>
    /// devices is passed as one BSTR with a separate count rather than as an array. The result
    /// returns as a single BSTR in bitmasks, which the marshaler copies into a managed string.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(18)]
    ResultCode GetAvailableVideoBitmask([In] [MarshalAs(UnmanagedType.BStr)] string devices, [In] int noOfDevices, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int noOfSlots, [MarshalAs(UnmanagedType.BStr)] out string bitmasks);

    /// <summary>
    /// estimatedSize returns as a SAFEARRAY of VT_R4, so its elements are float values. Marshaled
    /// to System.Array, it keeps the SAFEARRAY's lower bound, which need not be zero, so indexing
    /// from GetLowerBound is safer than assuming zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(19)]
    ResultCode GetVideoSize([In] [MarshalAs(UnmanagedType.BStr)] string devices, [In] int noOfDevices, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R4)] out Array estimatedSize);
  }
}
