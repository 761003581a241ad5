/*
 * Extends the clip interface with CancelMediaClip under a new GUID. .NET interface inheritance
 * does not lay out inherited COM slots, so the four base members are declared again, in base
 * order, ahead of the new one. Declaration order fixes the vtable slots, and moving or dropping a
 * member would send calls to the wrong native method.
 */
namespace CalraNia.Sdk {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("56819A09-075E-42FA-BC27-D926B6AB27A8")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IMediaClipUtility2 : IMediaClipUtility {
        /// <summary>
        /// DispIds match the base interface, so late-bound callers reach the same members through
        /// either interface.
        /// </summary>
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
        /// <summary>
        /// DispId 5 follows the inherited ids 1 to 4, and this member takes the same kind of clip
        /// path string as ExtractMediaClip.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        bool CancelMediaClip([In, MarshalAs(UnmanagedType.BStr)] string ClipPath);
    }
}
