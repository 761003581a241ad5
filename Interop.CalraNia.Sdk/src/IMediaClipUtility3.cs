/*
 * Adds five members, DispIds 6 to 10, after the five inherited ones. As in the parent, every
 * inherited member is repeated in base order before the new ones, because that order sets the COM
 * vtable slots. The interface is non-extensible, so its IDispatch side exposes only the declared
 * members. GetClipInfo2 widens the earlier clip query with a time zone id and typed stream
 * objects.
 */
namespace CalraNia.Sdk {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("47A369A9-13D6-4AD3-A534-FF742CBB53B3")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IMediaClipUtility3 : IMediaClipUtility2 {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        bool LoadClip([In, MarshalAs(UnmanagedType.BStr)] string ClipPath);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        bool GetClipInfo(out DateTime UtcStartTime, out DateTime UtcEndTime, out int startTimeOffset, out int endTimeOffset, [MarshalAs(UnmanagedType.BStr)] out string startShortTimeZone, [MarshalAs(UnmanagedType.BStr)] out string endShortTimeZone, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array streamIds);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        bool GetClipStreamInfo([In] int streamId, [MarshalAs(UnmanagedType.BStr)] out string Name, out bool HasAudio);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        ResultCode ExtractMediaClip([In, MarshalAs(UnmanagedType.BStr)] string ClipPath, [In, MarshalAs(UnmanagedType.BStr)] string extractedPath);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        bool CancelMediaClip([In, MarshalAs(UnmanagedType.BStr)] string ClipPath);
        /// <summary>
        /// All three arguments go in as BSTR strings, and only a bool comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        bool VerifySignedClipPackage([In, MarshalAs(UnmanagedType.BStr)] string publicKey, [In, MarshalAs(UnmanagedType.BStr)] string clipPackageFilename, [In, MarshalAs(UnmanagedType.BStr)] string tempLocation);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7)]
        bool ClipPurgeTimeOut([In] int timeout);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(8)]
        bool LoadClipWithExportedText([In, MarshalAs(UnmanagedType.BStr)] string ClipPath);
        /// <summary>
        /// containerType comes back as a BSTR that the marshaler converts to a .NET string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        bool GetContainerType([MarshalAs(UnmanagedType.BStr)] out string containerType);
        /// <summary>
        /// Differs from GetClipInfo by an extra timeZoneID out and by returning streamItems as a
        /// SAFEARRAY of IDispatch pointers typed as StreamItem rather than plain int ids. Callers
        /// cast each element of the returned Array to StreamItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        bool GetClipInfo2(out DateTime UtcStartTime, out DateTime UtcEndTime, out int startTimeOffset, out int endTimeOffset, out int timeZoneID, [MarshalAs(UnmanagedType.BStr)] out string startShortTimeZone, [MarshalAs(UnmanagedType.BStr)] out string endShortTimeZone, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(CalraNia.Sdk.StreamItem))] out Array streamItems);
    }
}
