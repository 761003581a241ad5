/*
 * Adds two members, DispIds 11 and 12, after the ten redeclared from IMediaClipUtility3 in
 * unchanged order. GetClipInfo3 returns clip details as one IMediaClipInfo COM object instead of
 * many out parameters. GetStreamEvents returns event objects for a stream chosen by type and file
 * stream id. Inserting a member anywhere but the end would shift the vtable slot of every later
 * member.
 */
namespace CalraNia.Sdk {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("A4BAAA3B-211D-493E-9882-1BFEF95D1F87")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IMediaClipUtility4 : IMediaClipUtility3 {
        /// <summary>
        /// Redeclared members keep both their parent's order and their DispIds. Changing the order
        /// would break early-bound calls, and changing the ids would break late-bound ones.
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
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        bool CancelMediaClip([In, MarshalAs(UnmanagedType.BStr)] string ClipPath);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        bool VerifySignedClipPackage([In, MarshalAs(UnmanagedType.BStr)] string publicKey, [In, MarshalAs(UnmanagedType.BStr)] string clipPackageFilename, [In, MarshalAs(UnmanagedType.BStr)] string tempLocation);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7)]
        bool ClipPurgeTimeOut([In] int timeout);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(8)]
        bool LoadClipWithExportedText([In, MarshalAs(UnmanagedType.BStr)] string ClipPath);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        bool GetContainerType([MarshalAs(UnmanagedType.BStr)] out string containerType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        bool GetClipInfo2(out DateTime UtcStartTime, out DateTime UtcEndTime, out int startTimeOffset, out int endTimeOffset, out int timeZoneID, [MarshalAs(UnmanagedType.BStr)] out string startShortTimeZone, [MarshalAs(UnmanagedType.BStr)] out string endShortTimeZone, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(CalraNia.Sdk.StreamItem))] out Array streamItems);
        /// <summary>
        /// The result is marshalled as an interface pointer, so clipInfo is a runtime-callable
        /// wrapper whose own calls also cross COM.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(11)]
        bool GetClipInfo3([MarshalAs(UnmanagedType.Interface)] out IMediaClipInfo clipInfo);
        /// <summary>
        /// Type and fileStreamId are passed by reference with only the [In] direction marked.
        /// events arrives as a SAFEARRAY of IDispatch elements typed as IMediaStreamEvent, so each
        /// element of the Array is cast to that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(12)]
        bool GetStreamEvents([In] ref StreamType Type, [In] ref uint fileStreamId, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(CalraNia.Sdk.IMediaStreamEvent))] out Array events);
    }
}
