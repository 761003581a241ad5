/*
 * Declares the first COM dual interface for media clips, bound by its GUID to a native object,
 * with no .NET body, so every call crosses into COM. GetClipInfo takes no path, so its results
 * depend on state held by the native object, such as a clip given to LoadClip; the stream ids it
 * returns are what GetClipStreamInfo expects.
 */
namespace CalraNia.Sdk {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("5B57398C-7ED2-438C-9C58-26426BBB61B0")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IMediaClipUtility {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        bool LoadClip([In, MarshalAs(UnmanagedType.BStr)] string ClipPath);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        bool GetClipInfo(out DateTime UtcStartTime, out DateTime UtcEndTime, out int startTimeOffset, out int endTimeOffset, [MarshalAs(UnmanagedType.BStr)] out string startShortTimeZone, [MarshalAs(UnmanagedType.BStr)] out string endShortTimeZone, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array streamIds);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        bool GetClipStreamInfo([In] int streamId, [MarshalAs(UnmanagedType.BStr)] out string Name, out bool HasAudio);
        /// <summary>
        /// Unlike the other members, this reports its outcome as a ResultCode rather than a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        ResultCode ExtractMediaClip([In, MarshalAs(UnmanagedType.BStr)] string ClipPath, [In, MarshalAs(UnmanagedType.BStr)] string extractedPath);
    }
}
