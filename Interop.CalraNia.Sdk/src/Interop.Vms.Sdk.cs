/*
 * Declares a COM dual interface through which managed code calls a native media search component.
 * It covers motion, analytic and text stream searches over a channel and time window, cancellation
 * by search id, capability queries, and per-device video queries. No member has a managed body:
 * the runtime routes each call to the COM object through its vtable or through IDispatch, and
 * marshals arguments as the attributes direct.
 */
namespace CalraNia.Sdk
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must equal the native interface identifier, or the QueryInterface behind a cast to
    /// this interface fails with InvalidCastException. FDual allows calls through the vtable or
    /// through IDispatch by DispId. Members must therefore keep native vtable order, because
    /// inserting or moving one shifts every later slot.
    /// </summary>
    [ComImport, Guid("BBA73FA9-AF62-40E9-B8A9-DCBC587146C7"), TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable))]
    public interface IMediaSearch3 : IMediaSearch2
    {
        /// <summary>
        /// InternalCall with Runtime code type means the COM interop stub supplies the body. There
        /// is no PreserveSig, so a failing HRESULT is thrown as COMException, and the declared
        /// return type receives the native retval.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ResultCode CancelMotionDetectionSearch([In] int SearchId);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ResultCode QuerySearchCapabilities([In] int channelNumber, out SupportedSearchTypes cameraCapabilities);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ResultCode CancelMediaSearch([In] int SearchId);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ResultCode IsSupported([In] int channelNumber, [In] SupportedSearchTypes supportedSearchTypeQuery, out int IsSupported);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int PerformMotionDetectionSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int PerformMotionDetectionSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int motionSensitivity);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int PerformMotionDetectionSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int durationTime, [In] int motionSensitivity);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int PerformMotionDetectionSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int durationTime, [In] int motionSensitivity, [In] MotionDirection MotionDirection);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int PerformAnalyticForegroundSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int PerformAnalyticDirectionSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] float lingerDuration, [In] AnalyticDirection direction);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int PerformAnalyticEnterSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int PerformAnalyticExitSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int PerformAnalyticLingerSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] float lingerDuration);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int PerformAnalyticBackgroundSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] int change, [In] float duration);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int PerformAnalyticFaceDetectionSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ResultCode PerformAnalyticCustomerSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, out bool customerFound);
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ResultCode PerformAnalyticCustomerSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.BStr)] string gridRegion, [In] RegionEncodeType encodeType, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, out bool customerFound);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ResultCode GetAvailableVideoBitmask([In, MarshalAs(UnmanagedType.BStr)] string devices, [In] int noOfDevices, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int noOfSlots, [MarshalAs(UnmanagedType.BStr)] out string bitmasks);
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ResultCode GetVideoSize([In, MarshalAs(UnmanagedType.BStr)] string devices, [In] int noOfDevices, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R4)] out Array estimatedSize);
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int PerformAnalyticDwellSearch([In] int cameraChannelNumbers, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] Array gridRegion, [In] int dimGridRegionX, [In] int dimGridRegionY, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In] int overlap, [In] float lingerDuration);
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int PerformTextStreamRuleSearch([In] int cameraChannelNumbers, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc, [In, MarshalAs(UnmanagedType.BStr)] string searchRules);
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int PerformTextStreamDateTimeSearch([In] int cameraChannelNumbers, [In] DateTime StartDateTimeUtc, [In] DateTime StopDateTimeUtc);
    }
}
